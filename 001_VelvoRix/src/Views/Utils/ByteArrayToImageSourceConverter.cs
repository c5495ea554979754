/*
 * Null input yields null; any other value becomes a stream-backed source, and ConvertBack throws.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace VelvoRix.Views.Utils
{
    // Value converter from raw image bytes to an ImageSource
    // suitable for databinding.
    public class ByteArrayToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            var bytes = value as byte[];
            // The factory lambda wraps the same array in a new MemoryStream each time the source
            // asks for a stream, so the image can be loaded more than once.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
