/*
 * WebView subclass that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
	public class CustomWebViewForHeight : WebView
	{
		public CustomWebViewForHeight()
		{
			
		}
	}
}
