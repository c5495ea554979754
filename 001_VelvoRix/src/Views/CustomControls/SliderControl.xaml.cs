/*
 * Ties a slider to a caption label and a value label declared in the paired XAML. Margins, caption
 * text and starting value are plain properties that are only copied onto the children in
 * OnParentSet, when the control is attached to a parent. After that, each slider change rewrites
 * the value label.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.CustomControls
{
    public partial class SliderControl : RelativeLayout
    {
        public SliderControl()
        {
            InitializeComponent();
        }

        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public string LabelText { get; set; }
        public double SliderValue { get; set; }

        public Slider Slider
        {
            get
            {
                // First throws if the layout holds no Slider.
                return Children.OfType<Slider>().First(x => x.GetType() == typeof(Slider));
            }
        }
        public Label Label 
        { 
            get
            {
                return (Label)Children.First(x => x.ClassId == "SliderValue");
            }
        }

        public Label SliderLabel
        {
            get
            {
                return (Label)Children.First(x => x.ClassId == "SliderLabel");
            }
        }

        void OnSliderValueChanged(object sender, ValueChangedEventArgs e)
        {
            // F0 rounds to a whole number, so 3.6 shows as "4".
            Label.Text = $"{e.NewValue:F0}";
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            SliderLabel.Text = LabelText;
            Margin = new Thickness((double)MarginLeft, 0, (double)MarginRight, 0);
            // The handler is attached before Value is set, so the starting value also updates the
            // label, but only if it differs from the slider's current value.
            Slider.ValueChanged += OnSliderValueChanged;
            Slider.Value = SliderValue;
        }
    }
}
