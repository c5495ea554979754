/*
 * Extends the Xamarin.Forms Picker with bindable font family, font size, maximum length and hint
 * text. Each value is kept per instance through GetValue and SetValue on a static
 * BindableProperty, so XAML bindings, styles and code all read and write the same stored value.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    public class SecurityQuesBindablePicker : Picker
    {
        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(BindablePicker));
        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// Reads back as 12 until something assigns a size.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(double), typeof(BindablePicker), 12d);
        /// <summary>
        /// The converter lets XAML give named sizes as well as plain numbers.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// Reads back as 20 when no value is set.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(BindablePicker), 20);
        public int MaxLength
        {
            get { return (int)GetValue(MaxLengthProperty); }
            set { SetValue(MaxLengthProperty, value); }
        }

        /// <summary>
        /// Has no default, so it reads as null until assigned.
        /// </summary>
        public static readonly BindableProperty HintProperty = BindableProperty.Create(nameof(Hint), typeof(string), typeof(BindablePicker));
        public string Hint
        {
            get { return (string)GetValue(HintProperty); }
            set { SetValue(HintProperty, value); }
        }

    }
}
