// Stands in for Xamarin.Forms.Platform.Android's FormsApplicationActivity: it keeps the application, turns the
// activity's lifecycle into start, sleep and resume, and makes shown pages appear and disappear.
using global::Android.App;
using global::Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : Activity
    {
        private enum State
        {
            Uninitialized,
            Create,
            Start,
            Resume,
            Pause,
            Stop,
            Restart,
        }

        private global::Xamarin.Forms.Application _application;
        private State _previousState;
        private State _currentState;
        private bool _shown;

        protected FormsApplicationActivity()
        {
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            global::Xamarin.Forms.Application.ClearCurrent();
            SetState(State.Create);
        }

        protected override void OnStart()
        {
            base.OnStart();
            SetState(State.Start);
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            SetState(State.Restart);
        }

        /// <summary>
        /// The main page appears once the activity first resumes, as it does when its view is attached.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SetState(State.Resume);
            // Only a resume after LoadApplication shows the main page, so an application loaded
            // once the activity has resumed stays unshown until the activity resumes again.
            if (_application != null && !_shown)
            {
                _shown = true;
                Show(_application.MainPage);
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            SetState(State.Pause);
        }

        protected override void OnStop()
        {
            base.OnStop();
            SetState(State.Stop);
        }

        /// <summary>
        /// Keeps the application and wires its main-page and modal changes to appearing and
        /// disappearing; unlike the real activity, it builds no platform and sets no content view.
        /// </summary>
        protected void LoadApplication(global::Xamarin.Forms.Application application)
        {
            _application = application;
            global::Xamarin.Forms.Application.SetCurrentApplication(application);
            application.PropertyChanging += (sender, e) =>
            {
                if (_shown && e.PropertyName == nameof(application.MainPage))
                    application.MainPage?.SendDisappearing();
            };
            application.PropertyChanged += (sender, e) =>
            {
                if (_shown && e.PropertyName == nameof(application.MainPage))
                    Show(application.MainPage);
            };
            application.ModalPushed += (sender, e) =>
            {
                var stack = application.MainPage.Navigation.ModalStack;
                (stack.Count > 1 ? stack[stack.Count - 2] : application.MainPage).SendDisappearing();
                Show(e.Modal);
            };
            application.ModalPopped += (sender, e) =>
            {
                e.Modal.SendDisappearing();
                var stack = application.MainPage.Navigation.ModalStack;
                (stack.Count > 0 ? stack[stack.Count - 1] : application.MainPage).SendAppearing();
            };
        }

        private void SetState(State state)
        {
            _previousState = _currentState;
            _currentState = state;
            if (_application == null)
                return;
            if (_previousState == State.Create && _currentState == State.Start)
                _application.SendStart();
            else if (_previousState == State.Restart && _currentState == State.Start)
                _application.SendResume();
            else if (_previousState == State.Pause && _currentState == State.Stop)
                _application.SendSleep();
        }

        private static void Show(Page page)
        {
            if (page == null)
                return;
            Enable(page);
            page.SendAppearing();
        }

        /// <summary>
        /// Marks the page, and the pages of a navigation page, as shown by the platform, so that their alerts are
        /// sent, and follows the navigation page's pushes and pops.
        /// </summary>
        private static void Enable(Page page)
        {
            page.IsPlatformEnabled = true;
            if (page is NavigationPage navigationPage)
            {
                navigationPage.Pushed -= OnPushed;
                navigationPage.Pushed += OnPushed;
                navigationPage.Popped -= OnPopped;
                navigationPage.Popped += OnPopped;
                navigationPage.PoppedToRoot -= OnPoppedToRoot;
                navigationPage.PoppedToRoot += OnPoppedToRoot;
                foreach (var child in navigationPage.Navigation.NavigationStack)
                    Enable(child);
            }
        }

        private static void OnPushed(object sender, NavigationEventArgs e)
        {
            var stack = ((NavigationPage)sender).Navigation.NavigationStack;
            if (stack.Count > 1)
                stack[stack.Count - 2].SendDisappearing();
            Show(e.Page);
        }

        private static void OnPopped(object sender, NavigationEventArgs e)
        {
            e.Page.SendDisappearing();
            ((NavigationPage)sender).CurrentPage?.SendAppearing();
        }

        private static void OnPoppedToRoot(object sender, NavigationEventArgs e)
        {
            foreach (var page in ((PoppedToRootEventArgs)e).PoppedPages)
                page.SendDisappearing();
            e.Page.SendAppearing();
        }
    }
}
