/*
 * Shows the URL held by an ExternalLinkViewModel in a WebView and clears the view model's IsBusy
 * flag once navigation has settled. Setting the binding context loads the URL and hides the menu.
 * Appearing selects the menu item and rebuilds the menu. Navigated events drive a shared
 * navigationCount.
 */
using VelvoRix.ViewModels;
using Xamarin.Forms;

namespace VelvoRix.Views
{
    public partial class ExternalLinkView : BaseContentPage
    {
        public string navigatedUrl { get; set; }

        public int navigationCount { get; set; }

        public ExternalLinkView()
        {
            InitializeComponent();

            BindingContextChanged += (s, e) =>
            {
                if (BindingContext != null)
                {
                    HideMenu();
                    var vm = (ExternalLinkViewModel)BindingContext;

                    if (vm != null)
                    {
                        WebView.Source = vm.Url;
                        // Seeds the last-seen URL so that, on iOS, a navigated event for this
                        // starting URL is not counted.
                        navigatedUrl = vm.Url;
                        Title = App.DisplayPageName;
                    }
                }
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ((VelvoRix.Interfaces.IViewModel)BindingContext)?.SetSelectedMenuItem();
            
            InitializeMenu();
        }

        private void WebView_OnNavigated(object sender, WebNavigatedEventArgs e)
        {
            if (Device.RuntimePlatform == "iOS")
            {
                // On iOS only a URL that differs from the last one seen, arriving while busy, is
                // counted. For example, a redirect followed by a final page makes the count 2,
                // which clears busy.
                if (e.Url != navigatedUrl && ((ExternalLinkViewModel)BindingContext).IsBusy)
                {
                    navigatedUrl = e.Url;
                    navigationCount++;

                    if (navigationCount > 1)
                    {
                        ((ExternalLinkViewModel)BindingContext).IsBusy = false;

                        return;
                    }
                }

                return;
            }

            // On Android every navigated event while busy is counted, whether or not the URL
            // repeats, so busy clears on the second such event.
            if (Device.RuntimePlatform == "Android" && ((ExternalLinkViewModel)BindingContext).IsBusy)
            {
                navigatedUrl = e.Url;
                navigationCount++;

                if (navigationCount >= 2)
                {
                    ((ExternalLinkViewModel)BindingContext).IsBusy = false;
                }
            }
        }
        private void WebView_OnNavigating(object sender, WebNavigatingEventArgs e)
        {

        }
    }
}
