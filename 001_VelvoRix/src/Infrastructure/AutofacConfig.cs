/*
 * Builds the Autofac container from two modules, then registers each view model with the view
 * shown for it, using the IViewFactory resolved from that same container. The container is wrapped
 * in a Lazy, so nothing is built until GetConfiguredContainer first reads Value. When
 * Settings.Notifications is true, each call creates a new Lazy, so a new container is built and
 * every view registration runs again.
 */
using System;
using Autofac;
using VelvoRix.Bootstrap;
using VelvoRix.Interfaces;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.FirstTimeLogin;
using VelvoRix.ViewModels.ResetPassword;
using VelvoRix.Views;
using VelvoRix.Views.FirstTimeLogin;
using VelvoRix.Views.ResetPassword;

namespace VelvoRix.Infrastructure
{
    public class AutofacConfig
    {
        /// <summary>
        /// This initializer only creates the Lazy wrapper. The build runs on the first Value read.
        /// The Lazy&lt;T&gt;(Func&lt;T&gt;) constructor defaults to thread-safe execution, so
        /// concurrent first reads build the container only once.
        /// </summary>
        private static Lazy<IContainer> Container = BuildContainer();

        public static IContainer GetConfiguredContainer()
        {
            // While this flag is true, every call discards the shared wrapper. Callers then each
            // get a separate container, and earlier containers are no longer referenced by this
            // class.
            if (VelvoRix.Helpers.Settings.Notifications)
            {
                Container = null;
                Container = BuildContainer();
            }

            return Container.Value;
        }

        protected static Lazy<IContainer> BuildContainer()
        {
            return new Lazy<IContainer>(() =>
            {
                var builder = new ContainerBuilder();

                ConfigureContainer(builder);

                var container = builder.Build();

                // Views can only be registered after Build, because IViewFactory comes from the
                // finished container. One of the two modules must therefore register IViewFactory,
                // or this Resolve throws.
                RegisterViews(container.Resolve<IViewFactory>());

                return container;
            });
        }

        protected static void ConfigureContainer(ContainerBuilder builder)
        {
            // Autofac makes the last registration of a service its default. If both modules
            // register the same service, VelvoRixModule's registration wins.
            builder.RegisterModule<AutofacModule>();
            builder.RegisterModule<VelvoRixModule>();
        }


        protected static void RegisterViews(IViewFactory viewFactory)
        {
            viewFactory.Register<LoginViewModel, LoginView>();

            viewFactory.Register<HomeViewModel, HomeView>();


            viewFactory.Register<AboutMeViewModel, AboutMeView>();

            viewFactory.Register<BenefitsViewModel, BenefitsView>();

            viewFactory.Register<RewardsViewModel, RewardsView>();


            viewFactory.Register<SettingsViewModel, SettingsView>();

            viewFactory.Register<ClaimsSummaryViewModel, ClaimsSummaryView>();

            viewFactory.Register<FsaStatementViewModel, FsaStatementView>();

            viewFactory.Register<SubmitClaimViewModel, SubmitClaimView>();

            viewFactory.Register<NotificationsViewModel, NotificationsView>();

            viewFactory.Register<RPAuthViewModel, RPAuthView>();

            viewFactory.Register<RPSecurityQuestionsViewModel, RPSecurityQuestionsView>();


            viewFactory.Register<SecurityQuestionsViewModel, SecurityQuestionsView>();

            viewFactory.Register<ChangePasswordSuccessViewModel, ChangePasswordSuccessView>();

            viewFactory.Register<ChangePasswordViewModel, ChangePasswordView>();

            viewFactory.Register<PrivacyPolicyViewModel, PrivacyPolicyView>();

            viewFactory.Register<EmployeeBenefitsViewModel, EmployeeBenefitsView>();

            viewFactory.Register<SecuritySettingsViewModel, SecuritySettingsView>();

            // The view names here and for the cookie notice below do not follow their view-model
            // names, so a search by name will not find the pairing.
            viewFactory.Register<TermsAndConditionsViewModel, TermsDescriptionView>();

            viewFactory.Register<CookieNoticeViewModel, CookieDescriptionView>();

            viewFactory.Register<RPConfirmIdentityViewModel, RPConfirmIdentityView>();

            viewFactory.Register<RPAuthViewModel, RPAuthView>();

            viewFactory.Register<RPSecurityQuestionsViewModel, RPSecurityQuestionsView>();

            viewFactory.Register<RPConfirmIdentityViewModel, RPConfirmIdentityView>();
            viewFactory.Register<PageDisplayViewModel, PageDisplayView>();

            viewFactory.Register<ExternalLinkViewModel, ExternalLinkView>();
            viewFactory.Register<CorrespondenceDocumentsViewModel, CorrespondenceDocumentsView>();
            viewFactory.Register<ViewDocumentViewModel, ViewDocumentView>();
            viewFactory.Register<AddDocumentViewModel, AddDocumentView>();
            viewFactory.Register<TRSDashboardViewModel, TRSDashboardView>();
            viewFactory.Register<BiometricPromptViewModel, BiometricPromptView>();
        }
    }
}
