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
        /// Static, so it holds only the most recently attached element; every renderer's client
        /// writes the height of whichever view came last.
        /// </summary>
        static CustomWebViewForHeight _xwebView;
        WebView _webView;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            _xwebView = e.NewElement as CustomWebViewForHeight;
            _webView = Control;

            if (e.OldElement == null)
            {
                _webView.SetWebViewClient(new ExtendedWebViewClient());
            }
        }

        class ExtendedWebViewClient : WebViewClient
        {
            public override async void OnPageFinished(WebView view, string url)
            {
                if (_xwebView != null)
                {
                    // Polls up to 10 times at 100 ms, about one second in total, while the page
                    // still reports zero content height; after that the value is used as is, even
                    // if still zero.
                    for (int i = 10; view.ContentHeight == 0 && i > 0; i--)
                    {
                        await Task.Delay(100);
                    }
                    _xwebView.HeightRequest = view.ContentHeight;
                }

                base.OnPageFinished(view, url);
            }
        }
    }
}
