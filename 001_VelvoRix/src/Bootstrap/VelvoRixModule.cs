/*
 * Registers each view model and its page type with Autofac under their own concrete types, listed
 * in pairs. Without a lifetime call, Autofac builds a new instance on every resolve. Entries
 * marked SingleInstance are built once, and the same object is returned for the container's
 * lifetime, so any state on them carries over between visits. SecurityQuestionsViewModel is the
 * only view model shared this way; the other shared entries are pages.
 */
using Autofac;
using Xamarin.Forms;
using VelvoRix.ViewModels;
using VelvoRix.ViewModels.ResetPassword;
using VelvoRix.Views;
using VelvoRix.Views.ResetPassword;
using VelvoRix.ViewModels.FirstTimeLogin;
using VelvoRix.Views.FirstTimeLogin;

namespace VelvoRix.Bootstrap
{
	public class VelvoRixModule : Autofac.Module
	{
		protected override void Load(ContainerBuilder builder)
		{
			// ViewModels

			builder.RegisterType<HomeViewModel>();
			builder.RegisterType<HomeView>();

			builder.RegisterType<AboutMeViewModel>();
			builder.RegisterType<AboutMeView>();

			builder.RegisterType<BenefitsViewModel>();
			builder.RegisterType<BenefitsView>();

			builder.RegisterType<RewardsViewModel>();
			builder.RegisterType<RewardsView>();

			builder.RegisterType<SettingsViewModel>();
			builder.RegisterType<SettingsView>();

			builder.RegisterType<LoginViewModel>();
			// The login page is shared, but LoginViewModel above is not. Each resolve of the view
			// model returns a new object, while the page object stays the same.
			builder.RegisterType<LoginView>().SingleInstance();

			builder.RegisterType<ClaimsSummaryViewModel>();
			builder.RegisterType<ClaimsSummaryView>();

			builder.RegisterType<FsaStatementViewModel>();
			builder.RegisterType<FsaStatementView>();

			builder.RegisterType<SubmitClaimViewModel>();
			builder.RegisterType<SubmitClaimView>();

			builder.RegisterType<NotificationsViewModel>();
			builder.RegisterType<NotificationsView>();

			// ResetPassword

			builder.RegisterType<RPAuthViewModel>();
			builder.RegisterType<RPAuthView>().SingleInstance();

			builder.RegisterType<RPSecurityQuestionsViewModel>();
			builder.RegisterType<RPSecurityQuestionsView>().SingleInstance();

			// FirstTimeLogin steps
			builder.RegisterType<SecurityQuestionsViewModel>().SingleInstance();
			// Both the view model and the page of this step are shared, so whatever either holds
			// survives leaving and re-entering the step.
			builder.RegisterType<SecurityQuestionsView>().SingleInstance();

			builder.RegisterType<ChangePasswordViewModel>();
			builder.RegisterType<ChangePasswordView>().SingleInstance();

			builder.RegisterType<PrivacyPolicyViewModel>();
			builder.RegisterType<PrivacyPolicyView>();

			builder.RegisterType<EmployeeBenefitsViewModel>();
			builder.RegisterType<EmployeeBenefitsView>().SingleInstance();

			builder.RegisterType<SecuritySettingsViewModel>();
			builder.RegisterType<SecuritySettingsView>().SingleInstance();

			builder.RegisterType<CookieNoticeViewModel>();
			// The cookie and terms view models pair with pages named CookieDescriptionView and
			// TermsDescriptionView, not with names matching the view model.
			builder.RegisterType<CookieDescriptionView>().SingleInstance();

			builder.RegisterType<TermsAndConditionsViewModel>();
			builder.RegisterType<TermsDescriptionView>().SingleInstance();

			builder.RegisterType<ChangePasswordSuccessViewModel>();
			builder.RegisterType<ChangePasswordSuccessView>();

			builder.RegisterType<RPConfirmIdentityViewModel>();
			builder.RegisterType<RPConfirmIdentityView>();

			builder.RegisterType<PageDisplayViewModel>();
			builder.RegisterType<PageDisplayView>();

			builder.RegisterType<ExternalLinkViewModel>();
			builder.RegisterType<ExternalLinkView>();

			builder.RegisterType<CorrespondenceDocumentsViewModel>();
			builder.RegisterType<CorrespondenceDocumentsView>();

			builder.RegisterType<ViewDocumentViewModel>();
			builder.RegisterType<ViewDocumentView>();

			builder.RegisterType<AddDocumentViewModel>();
			builder.RegisterType<AddDocumentView>();

			builder.RegisterType<TRSDashboardViewModel>();
			builder.RegisterType<TRSDashboardView>();

			builder.RegisterType<BiometricPromptViewModel>();
			// Registered per resolve like most pages, so each visit builds a new page and a new
			// view model.
			builder.RegisterType<BiometricPromptView>();
		}
	}
}
