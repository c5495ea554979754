using System;
using System.Linq;
using System.Threading.Tasks;
using VelvoRix.Interfaces;
using Xamarin.Forms;

namespace VelvoRix.Navigation
{
    /// <summary>
    /// Pushes and pops pages on the main navigation page by view model type. ResetNavigation must
    /// run once MainPage is set.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly IViewFactory _viewFactory;
        private INavigation _navigation;
        private TimeSpan _timerTimeSpan;
        private Action _timerAction;
        private int _timerRun;

        public NavigationService(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }

        public void ResetNavigation()
        {
            _navigation = Application.Current.MainPage.Navigation;
        }

        public async Task<IViewModel> PopAsync()
        {
            var view = await _navigation.PopAsync();
            return view?.BindingContext as IViewModel;
        }

        public async Task<IViewModel> PopModalAsync()
        {
            var view = await _navigation.PopModalAsync();
            return view?.BindingContext as IViewModel;
        }

        public async Task PopToRootAsync()
        {
            await _navigation.PopToRootAsync();
        }

        public async Task<TViewModel> PushAsync<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            TViewModel viewModel;
            var view = _viewFactory.Resolve(out viewModel, setStateAction);
            await Push(view);
            return viewModel;
        }

        public async Task<TViewModel> PushAsync<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel
        {
            await Push(_viewFactory.Resolve(viewModel));
            return viewModel;
        }

        /// <summary>
        /// A single-instance view that is already on the stack (the login page) is returned to
        /// rather than pushed, since a page cannot be on the stack twice. Home becomes the root
        /// once it is shown (Settings pops back to it as the root).
        /// </summary>
        private async Task Push(Page view)
        {
            var stack = _navigation.NavigationStack.ToList();
            var index = stack.IndexOf(view);
            if (index >= 0)
            {
                for (var i = index + 1; i < stack.Count - 1; i++)
                {
                    _navigation.RemovePage(stack[i]);
                }
                if (index < stack.Count - 1)
                {
                    await _navigation.PopAsync();
                }
            }
            else
            {
                await _navigation.PushAsync(view);
                if (view.BindingContext is ViewModels.HomeViewModel)
                {
                    ClearStack();
                }
            }
        }

        public async Task<TViewModel> PushModalAsync<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            TViewModel viewModel;
            var view = _viewFactory.Resolve(out viewModel, setStateAction);
            await _navigation.PushModalAsync(view);
            return viewModel;
        }

        public async Task<TViewModel> PushModalAsync<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel
        {
            await _navigation.PushModalAsync(_viewFactory.Resolve(viewModel));
            return viewModel;
        }

        /// <summary>
        /// Removes every page bound to a TViewModel; the top page is popped instead of removed.
        /// </summary>
        public void RemoveFormStack<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            foreach (var page in _navigation.NavigationStack.Where(x => x.BindingContext is TViewModel).ToList())
            {
                _navigation.RemovePage(page);
            }
        }

        /// <summary>
        /// Keeps only the page on top, which becomes the root.
        /// </summary>
        public void ClearStack()
        {
            foreach (var page in _navigation.NavigationStack.Take(_navigation.NavigationStack.Count - 1).ToList())
            {
                _navigation.RemovePage(page);
            }
        }

        public void InitializeTimer(TimeSpan timerTimeSpan, Action timerAction)
        {
            _timerTimeSpan = timerTimeSpan;
            _timerAction = timerAction;
            ResetTimer();
        }

        /// <summary>
        /// Starts the wait again; a wait started earlier no longer runs the action.
        /// </summary>
        public void ResetTimer()
        {
            var timerRun = ++_timerRun;
            Device.StartTimer(_timerTimeSpan, () =>
            {
                if (timerRun == _timerRun)
                {
                    _timerAction();
                }
                return false;
            });
        }

        public INavigation GetNavigationStack()
        {
            return _navigation;
        }
    }
}
