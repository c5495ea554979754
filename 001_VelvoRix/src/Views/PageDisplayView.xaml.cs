/*
 * Loads the bound view model's Url into a WebView and manages the view model's IsBusy flag. The
 * first Navigated event starts a timer that clears IsBusy every 20 seconds. OnDisappearing bumps a
 * generation counter so that timer stops, and OnAppearing starts a new one if a timer was started
 * before. Separately, each platform counts navigations and clears IsBusy after enough of them.
 */
using System;
using VelvoRix.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views
{
    public partial class PageDisplayView : BaseContentPage
    {
        /// <summary>
        /// Set on the first navigation and never cleared here, so every later appearance restarts
        /// the timer.
        /// </summary>
        private bool timerFlag;
        /// <summary>
        /// Each timer captures this value when it starts. For example, a timer started at 0 sees 1
        /// after the page disappears, and it stops on its next tick.
        /// </summary>
        private int timerGeneration;

        public PageDisplayView()
        {
            InitializeComponent();

            BindingContextChanged += (s, e) =>
            {
                if (BindingContext != null)
                {
                    HideMenu();

                    var viewModel = (PageDisplayViewModel)BindingContext;
                    if (viewModel != null)
                    {
                        this.WebView.Source = viewModel.Url;
                        // Seeding navigatedUrl with the starting URL keeps iOS from counting a
                        // Navigated event for that same page.
                        lastVisitedUrl = viewModel.Url;
                        navigatedUrl = viewModel.Url;
                        Title = App.DisplayPageName;
                    }
                }
            };
        }

        public string lastVisitedUrl { get; set; }
        public string navigatedUrl { get; set; }
        public int navigationCount { get; set; }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((Interfaces.IViewModel)BindingContext)?.SetSelectedMenuItem();
            InitializeMenu();
            if (timerFlag)
            {
                StartBusyTimer();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            timerGeneration++;
        }

        private void StartBusyTimer()
        {
            var generation = timerGeneration;
            Device.StartTimer(TimeSpan.FromSeconds(20), () =>
            {
                if (generation != timerGeneration)
                {
                    // Returning false stops Device.StartTimer from firing again.
                    return false;
                }

                if (BindingContext is PageDisplayViewModel viewModel)
                {
                    viewModel.IsBusy = false;
                }

                // Returning true makes the callback run again after another 20 seconds.
                return true;
            });
        }

        private void WebView_Navigating(object sender, WebNavigatingEventArgs e)
        {

        }

        private void WebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // The flag ensures one timer per page; while the page is shown, every 20 seconds
            // it clears IsBusy again.
            if (timerFlag == false)
            {
                timerFlag = true;
                StartBusyTimer();
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                // On iOS, only a move to a new URL while busy counts. The first such URL makes the
                // count 1 with no effect, and the second makes it 2, which clears IsBusy and
                // raises PageLoaded.
                if (e.Url != navigatedUrl && ((PageDisplayViewModel)BindingContext).IsBusy == true)
                {
                    navigatedUrl = e.Url;
                    navigationCount++;
                    if (navigationCount > 1)
                    {
                        ((PageDisplayViewModel)BindingContext).IsBusy = false;
                        this.WebView.PageLoaded?.Invoke(this.WebView, e);
                    }
                }
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                // On Android, every Navigated event while busy counts, whatever the URL, and the
                // fifth one clears IsBusy.
                if (((PageDisplayViewModel)BindingContext).IsBusy == true)
                {
                    navigatedUrl = e.Url;
                    navigationCount++;
                    if (navigationCount >= 5)
                    {
                        ((PageDisplayViewModel)BindingContext).IsBusy = false;
                        
                    }

                }
            }
        }
    }
}
