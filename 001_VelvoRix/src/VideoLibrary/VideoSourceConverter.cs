/*
 * Converts a XAML string to a VideoSource. Null or whitespace throws InvalidOperationException,
 * and every other string, whether or not it is an absolute URI, becomes a UriVideoSource through
 * FromUri.
 */
using System;
using Xamarin.Forms;

namespace VelvoRix.VideoLibrary
{
	public class VideoSourceConverter : TypeConverter
	{
		public override object ConvertFromInvariantString (string value)
		{
			if (string.IsNullOrWhiteSpace (value))
				throw new InvalidOperationException ("Cannot convert null or whitespace to ImageSource");

			if ( !Uri.TryCreate(value, UriKind.Absolute, out Uri result) || result.Scheme == "file")
			{
				return VideoSource.FromUri (value);
			}

			return VideoSource.FromUri(value);
		}
	}


}
