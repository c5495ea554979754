/*
 * Extends Picker with four bindable properties, FontFamily, FontSize, MaxLength and Hint, each
 * held in the bindable-property store through GetValue and SetValue so XAML can set or bind them.
 * None of this class's code reads them back.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class BindablePicker : Picker
    {
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily", typeof(string), typeof(BindablePicker), defaultValue: null);

        /// <summary>
        /// Defaults to 12.0 when not set; the type converter on the wrapper lets XAML give named
        /// sizes such as Small as well as numbers.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(BindablePicker), defaultValue: 12.0);

        /// <summary>
        /// Defaults to 20, and Hint defaults to null.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create("MaxLength", typeof(int), typeof(BindablePicker), defaultValue: 20);

        public static readonly BindableProperty HintProperty =
            BindableProperty.Create("Hint", typeof(string), typeof(BindablePicker), defaultValue: null);

        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }
    }
}
