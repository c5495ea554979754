/*
 * Registers the library's navigation pieces and REST-style services with Autofac, so that each
 * interface resolves to one concrete class. Almost every service is marked SingleInstance, so one
 * object per container is shared by all consumers and keeps its state for the container's
 * lifetime. The two password-reset services keep Autofac's default lifetime and come back new on
 * each resolve. Xamarin's INavigation is not a type registration but a delegate that reads the
 * current main page whenever it is resolved.
 */
using Autofac;
using Xamarin.Forms;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.Services;

namespace VelvoRix.Bootstrap
{
    public class AutofacModule : Autofac.Module
    {
        protected override void Load(ContainerBuilder builder)
        {
            // With SingleInstance, one ViewFactory object is created on first resolve and then
            // shared by every later resolve in this container.
            builder.RegisterType<ViewFactory>().As<IViewFactory>().SingleInstance();
            builder.RegisterType<NavigationService>().As<INavigationService>().SingleInstance();
            // The delegate runs on each resolve, so it returns the navigation of whatever page is
            // MainPage at that moment; resolving it while Application.Current or its MainPage is
            // still null throws a NullReferenceException.
            builder.Register<Xamarin.Forms.INavigation>((context) => Xamarin.Forms.Application.Current.MainPage.Navigation);

            builder.RegisterType<AuthentificationService>().As<IAuthentificationService>().SingleInstance();
            builder.RegisterType<LocalizationService>().As<ILocalizationService>().SingleInstance();
            builder.RegisterType<EmployeeInformationService>().As<IEmployeeInformationService>().SingleInstance();
            builder.RegisterType<EmployeeDependentsService>().As<IEmployeeDependentsService>().SingleInstance();
            builder.RegisterType<MaritalStatusesService>().As<IMaritalStatusesServices>().SingleInstance();
            builder.RegisterType<EmployeeAllocationService>().As<IEmployeeAllocationService>().SingleInstance();
            builder.RegisterType<EmployeeBeneficiaryService>().As<IEmployeeBeneficiaryService>().SingleInstance();
            builder.RegisterType<EmployeeBenefitsMatrixService>().As<IEmployeeBenefitsMatrixService>().SingleInstance();
            builder.RegisterType<LogoutUserService>().As<ILogoutUserService>().SingleInstance();
            builder.RegisterType<EmployeeClientUIConfigService>().As<IEmployeeClientUIConfigService>().SingleInstance();
            builder.RegisterType<EmployeeFutureBenefitsMatrixService>().As<IEmployeeFutureBenefitsMatrixService>().SingleInstance();
            builder.RegisterType<EmployeePayslipSummaryService>().As<IEmployeePayslipSummaryService>().SingleInstance();
            builder.RegisterType<EmployeeSpendingAccountOverviewService>().As<IEmployeeSpendingAccountOverviewService>().SingleInstance();
            // There is no SingleInstance here, so each resolve yields a fresh instance rather than
            // a shared one.
            builder.RegisterType<EmployeeSelfResetPasswordService>().As<IEmployeeSelfResetPasswordService>();
            builder.RegisterType<ClaimsService>().As<IClaimsService>().SingleInstance();
            builder.RegisterType<TRSService>().As<ITRSService>().SingleInstance();
            builder.RegisterType<EmployeeBenefitsService>().As<IEmployeeBenefitsService>().SingleInstance();
            builder.RegisterType<TermsAndCookiesService>().As<ITermsAndCookiesService>().SingleInstance();
            builder.RegisterType<PrivacyPolicyService>().As<IPrivacyPolicyService>().SingleInstance();
            builder.RegisterType<NotificationsService>().As<INotificationsService>().SingleInstance();
            // This one is also registered without SingleInstance, so each resolve gets its own
            // object.
            builder.RegisterType<ResetPasswordService>().As<IResetPasswordService>();
            builder.RegisterType<CorrespondenceService>().As<ICorrespondenceService>().SingleInstance();
            builder.RegisterType<BiometricPromptService>().As<IBiometricPromptService>().SingleInstance();
            builder.RegisterType<UserInformationService>().As<IUserInformationService>().SingleInstance();
            builder.RegisterType<EmployeeEnrolmentEligibilitiesService>().As<IEmployeeEnrolmentEligibilitiesService>().SingleInstance();
            builder.RegisterType<HomePageCarouselService>().As<IHomePageCarouselItemsService>().SingleInstance();


        }
    }
}
