/*
 * Fills a label-and-entry layout from plain properties when it gets a parent: OnParentSet copies
 * LabelText and Text into the children, sets a horizontal margin, and applies TextColor only if it
 * differs from Color.Default.
 */
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.CustomControls
{
	public partial class CustomEntryCell : StackLayout
	{
        public Color TextColor { get; set; } = Color.Default;

		public CustomEntryCell ()
		{
		    InitializeComponent();
		}

        public string LabelText { get; set; }
        public string Text { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }

        public Label Label
        {
            // Matches the exact runtime type, so a Label subclass is skipped, and First throws if
            // no child matches.
            get { return (Label)Children.First(x => x.GetType() == (typeof(Label))); }
        }

        public Entry Entry
        {
            get { return (Entry)Children.First(x => x.GetType() == (typeof(Entry))); }
        }

        protected override void OnParentSet()
        {
            Label.Text = LabelText;
            Entry.Text = Text;
            Margin = new Thickness(MarginLeft, 0, MarginRight, 0);

            if (TextColor != Color.Default)
            {
                Entry.TextColor = TextColor;
            }

            base.OnParentSet();
        }
	}
}
