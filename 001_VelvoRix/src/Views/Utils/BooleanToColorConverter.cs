/*
 * One-way converter that casts the bound value to bool and maps true to a fixed hex colour and
 * false to Color.Gray. ConvertBack throws, so it fits only one-way bindings.
 */
using System;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class BooleanToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((bool)value)
            {
                return Color.FromHex("#19B52D");
            }
            else
            {
                return Color.Gray;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
