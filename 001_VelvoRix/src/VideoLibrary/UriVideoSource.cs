/*
 * A video source that keeps its address string in a bindable property, so the value can be set in
 * code or through binding.
 */
using Xamarin.Forms;

namespace VelvoRix.VideoLibrary
{
	public class UriVideoSource : VideoSource
	{
		public string Uri 
		{
			get { return (string)GetValue(UriProperty); }
			set { SetValue(UriProperty, value); }
		}

		public static readonly BindableProperty UriProperty =
			BindableProperty.Create(nameof(Uri), typeof(string), typeof(UriVideoSource), default(string));
	}
}
