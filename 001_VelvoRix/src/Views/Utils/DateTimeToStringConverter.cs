/*
 * Formats a bound DateTime with the client's configured date format. When the value is null or its
 * text is blank, it returns a translated not-available text instead, using LocalizationService
 * inherited from ViewModelBase.
 */
using System;
using System.Globalization;
using VelvoRix.Helpers;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    public class DateTimeToStringConverter : ViewModelBase, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrWhiteSpace(value.ToString()))
            {
                return LocalizationService.Translate(LocalizationKeys.VelvoRix_AboutMe_NA);
            }
            // The raw DateFormat setting goes through App.SetStandardDateFormat, and the result is
            // the format string. The culture argument is not used.
            return ((DateTime)value).ToString(App.SetStandardDateFormat(App.ClientUiConfig.DateFormat));
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
