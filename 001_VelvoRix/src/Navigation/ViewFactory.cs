/*
 * Keeps a map from each view model type to its page type and builds a bound page on request.
 * Register fills the map, and every Resolve overload ends in the one that takes a view model
 * instance: it resolves the mapped page from the Autofac scope and sets its BindingContext. The
 * out overload first resolves the view model from the scope and runs setStateAction through
 * SetState. NavigationService uses the out overload and the instance overload for its push
 * methods.
 */
using System;
using System.Collections.Generic;
using Autofac;
using VelvoRix.Interfaces;
using Xamarin.Forms;

namespace VelvoRix.Navigation
{
    /// <summary>
    /// Resolves a view model and its registered view from the container and binds them together.
    /// </summary>
    public class ViewFactory : IViewFactory
    {
        /// <summary>
        /// Keyed by view model type. A view model must be registered before it is resolved, since
        /// the indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        private readonly IDictionary<Type, Type> _map = new Dictionary<Type, Type>();
        private readonly ILifetimeScope _componentContext;

        public ViewFactory(ILifetimeScope componentContext)
        {
            _componentContext = componentContext;
        }

        /// <summary>
        /// Registering a view model again replaces its view.
        /// </summary>
        public void Register<TViewModel, TView>()
            where TViewModel : class, IViewModel
            where TView : Page
        {
            _map[typeof(TViewModel)] = typeof(TView);
        }

        public Page Resolve<TViewModel>(Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            TViewModel viewModel;
            return Resolve(out viewModel, setStateAction);
        }

        public Page Resolve<TViewModel>(out TViewModel viewModel, Action<TViewModel> setStateAction = null) where TViewModel : class, IViewModel
        {
            viewModel = _componentContext.Resolve<TViewModel>();
            if (setStateAction != null)
            {
                // The state is applied before the page is bound, so the view model already holds
                // it when the bindings first read it.
                viewModel.SetState(setStateAction);
            }
            return Resolve(viewModel);
        }

        public Page Resolve<TViewModel>(TViewModel viewModel) where TViewModel : class, IViewModel
        {
            // The lookup uses the static type argument TViewModel, not the runtime type of
            // viewModel, so a subclass passed as its base type gets the base's page.
            var view = (Page)_componentContext.Resolve(_map[typeof(TViewModel)]);
            view.BindingContext = viewModel;
            return view;
        }
    }
}
