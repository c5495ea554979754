using System;
using System.Globalization;
using VelvoRix.Interfaces.ServiceInterfaces;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    /// <summary>
    /// Binds a text to the view model's LocalizationService: the parameter is the key, the result
    /// its translation. Without a service the key itself is shown.
    /// </summary>
    public class TranslationConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var key = parameter as string;
            if (value is ILocalizationService localizationService && key != null)
            {
                return localizationService.Translate(key);
            }

            return key ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
