/*
 * Lets CustomWebView pages fit the screen width and zoom, with the built-in zoom controls enabled.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(VelvoRix.Views.CustomControls.CustomWebView), typeof(VelvoRix.Android.CustomWebViewRenderer))]

namespace VelvoRix.Android
{
	public class CustomWebViewRenderer : WebViewRenderer
	{
		protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
		{
			base.OnElementChanged(e);

			if (Control != null)
			{
				// Together with the wide viewport and overview settings below, makes pages open
				// zoomed out to fit the screen.
				Control.SetInitialScale(1);
				Control.Settings.SetSupportZoom(true);
				Control.Settings.BuiltInZoomControls = true;
				Control.Settings.UseWideViewPort = true;
				Control.Settings.LoadWithOverviewMode = true;
			}
		}
	}
}
