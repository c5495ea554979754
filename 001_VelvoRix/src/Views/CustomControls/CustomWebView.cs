using System;
using Xamarin.Forms;

namespace VelvoRix.Views.CustomControls
{
    /// <summary>
    /// WebView whose host page calls PageLoaded once it decides the page has finished loading.
    /// </summary>
    public class CustomWebView : WebView
    {
        public EventHandler<WebNavigatedEventArgs> PageLoaded { get; set; }
    }
}
