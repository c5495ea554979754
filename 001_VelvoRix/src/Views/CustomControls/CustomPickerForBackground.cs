/*
 * Extends Picker with bindable FontFamily and FontSize properties, held through GetValue and
 * SetValue so XAML can set or bind them; FontSize defaults to 12.0 and accepts named sizes through
 * FontSizeConverter. Nothing in this class applies either value; it only holds them.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class CustomPickerForBackground : Picker
    {
        public static readonly BindableProperty FontFamilyProperty =
            BindableProperty.Create("FontFamily", typeof(string), typeof(CustomPicker), defaultValue: null);

        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create("FontSize", typeof(double), typeof(CustomPicker), defaultValue: 12.0);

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
    }
}
