/*
 * Converts direction text from XAML into a SwipeGestureRecognizerDirection. Only one-way
 * conversion is supported.
 */
using System;
using Xamarin.Forms;

namespace VelvoRix.MarkupExtensions.Gestures.Converters
{
	public class SwipeGestureRecognizerDirectonConverter : IValueConverter
	{
		public SwipeGestureRecognizerDirectonConverter()
		{
		}

		public object Convert(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Matching is case-sensitive. "left", any other spelling, or a non-string value (which
			// `as` turns into null) falls to the default and throws ArgumentException.
			switch (value as string)
			{
				case "Left": return SwipeGestureRecognizerDirection.Left;
				case "Right": return SwipeGestureRecognizerDirection.Right;
				case "Up": return SwipeGestureRecognizerDirection.Up;
				case "Down": return SwipeGestureRecognizerDirection.Down;
				default:
					throw new ArgumentException("unsupported direction " + (value as string));
			}
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			System.Globalization.CultureInfo culture)
		{
			// Converting back always throws, so bindings using this converter must be one-way.
			throw new NotImplementedException();
		}
	}
}
