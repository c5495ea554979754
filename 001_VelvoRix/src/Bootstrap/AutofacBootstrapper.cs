using Autofac;
using VelvoRix.Interfaces;
using VelvoRix.Navigation;
using Xamarin.Forms;

namespace VelvoRix.Bootstrap
{
    /// <summary>
    /// Autofac bootstrapper.
    /// Inherit from this class in your platform specific projects
    /// and implement RegisterViews callback, which is called after
    /// registering all internal components of this library.
    /// Also implement ConfigureContainer and ConfigureApplication callbacks
    /// to configure optional autofac stuff.
    /// </summary>
    public abstract class AutofacBootstrapper
    {
        /// <summary>
        /// Builds the container, registers the views, then hands the container to
        /// ConfigureApplication. The order matters because views need the factory from the built
        /// container, and the application step expects the views to be registered already.
        /// </summary>
        public void Run()
        {
            var builder = new ContainerBuilder();
            // Overrides that add modules should call the base method. Otherwise AutofacModule is
            // skipped and IViewFactory cannot be resolved.
            ConfigureContainer(builder);
            var container = builder.Build();

            // The container is built and cannot change after this point, so view registration goes
            // through the factory rather than the builder.
            var viewFactory = container.Resolve<IViewFactory>();
            RegisterViews(viewFactory);

            // Runs last, after every view is known, so the first page can be resolved here.
            ConfigureApplication(container);
        }

        /// <summary>
        /// Register your views in this callback
        /// </summary>
        /// <param name="viewFactory">View factory.</param>
        protected abstract void RegisterViews(IViewFactory viewFactory);

        /// <summary>
        /// Configures the container. Called before RegisterViews callback.
        /// Use it to register additional autofac modules.
        /// I.e.
        /// builder.RegisterModule(new MyModule());
        /// </summary>
        /// <param name="builder">Builder.</param>
        protected virtual void ConfigureContainer(ContainerBuilder builder)
        {
            builder.RegisterModule<AutofacModule>();
        }

        /// <summary>
        /// Configures the application. Called after RegisterViews callback.
        /// </summary>
        /// <param name="container">Main container.</param>
        protected abstract void ConfigureApplication(IContainer container);
    }
}
