/*
 * Binding converter that returns the logical negation of a bool; only the forward direction is
 * supported.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class InverseBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast throws if the value is null or is not a bool.
            return !(bool)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
