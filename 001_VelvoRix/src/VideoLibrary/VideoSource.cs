/*
 * An abstract video source base. Its type converter turns XAML strings into sources, and FromUri
 * wraps any string in a UriVideoSource.
 */
using System;
using Xamarin.Forms;

namespace VelvoRix.VideoLibrary
{
	[TypeConverter(typeof(VideoSourceConverter))]
	public abstract class VideoSource : Element
	{
		protected VideoSource()
		{

		}

		public static VideoSource FromUri(string uri)
		{
			var source = new UriVideoSource { Uri = uri };
			return source;
		}	
	}
}
