/*
 * Sizes a CustomWebViewForHeight to its loaded page. The renderer installs its own WebViewClient,
 * and when a page finishes loading the client waits for the native view to report a content
 * height, then writes that height into the element's HeightRequest.
 */
using System.Threading.Tasks;
using Android.Webkit;
using VelvoRix.Views.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(CustomWebViewForHeight), typeof(Core.Droid.ExtendedWebViewRenderer))]

namespace Core.Droid
{
    public class ExtendedWebViewRenderer: WebViewRenderer
    {
        /// <summary>
        /// The element this renderer draws; its client writes the loaded page's height here.
        /// </summary>
        CustomWebViewForHeight _xwebView;
        WebView _webView;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            _xwebView = e.NewElement as CustomWebViewForHeight;
            _webView = Control;

            // The client is installed only on first attachment, and it reads the renderer's
            // current element when each page finishes.
            if (e.OldElement == null)
            {
                _webView.SetWebViewClient(new ExtendedWebViewClient(this));
            }
        }

        class ExtendedWebViewClient : WebViewClient
        {
            readonly ExtendedWebViewRenderer _renderer;

            public ExtendedWebViewClient(ExtendedWebViewRenderer renderer)
            {
                _renderer = renderer;
            }

            /// <summary>
            /// Declared async void because it overrides a void callback; the wait below runs
            /// without blocking the UI thread.
            /// </summary>
            public override async void OnPageFinished(WebView view, string url)
            {
                if (_renderer._xwebView != null)
                {
                    // Polls at most 10 times, 100 ms apart, so it waits about one second at most.
                    // After that the height is assigned even if it is still 0.
                    for (int i = 10; view.ContentHeight == 0 && i > 0; i--)
                    {
                        await Task.Delay(100);
                    }
                    _renderer._xwebView.HeightRequest = view.ContentHeight;
                }

                base.OnPageFinished(view, url);
            }
        }
    }
}
