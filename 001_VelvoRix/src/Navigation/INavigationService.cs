/*
 * Navigation keyed by view model type instead of page type. Pops hand back an IViewModel. Each
 * push, modal or not, has two overloads: one builds the view model and takes an optional callback
 * to set its state, the other takes an instance already built. The service also holds a timer, set
 * from a time span and an action and reset separately, and exposes the Xamarin.Forms INavigation
 * beneath it.
 */
using System;
using System.Threading.Tasks;
using VelvoRix.Interfaces;
using Xamarin.Forms;

namespace VelvoRix.Navigation
{
    public interface INavigationService
    {
        Task<IViewModel> PopAsync();
        Task<IViewModel> PopModalAsync();
        Task PopToRootAsync();
        /// <summary>
        /// setStateAction defaults to null, so PushAsync&lt;T&gt;() needs no argument. A bare null
        /// literal matches both this overload and the next one, so such a call is ambiguous and
        /// will not compile.
        /// </summary>
        Task<TViewModel> PushAsync<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel;
        Task<TViewModel> PushAsync<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel;
        Task<TViewModel> PushModalAsync<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel;
        Task<TViewModel> PushModalAsync<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel;
        void RemoveFormStack<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel;
        void ClearStack();
        void InitializeTimer(TimeSpan timerTimeSpan, Action timerAction);
        void ResetTimer();
        INavigation GetNavigationStack();
    }
}
