/*
 * Builds a deep-link URL for the external-link page from the client UI configuration and the
 * stored user id, and marks the page busy from construction.
 */
namespace VelvoRix.ViewModels
{
    using BaseViewModels;
    using Navigation;

    public class ExternalLinkViewModel : ViewModelBase
    {
        public string Url { get; set; }

        public ExternalLinkViewModel(INavigationService navigator)
        {
            this.Navigator = navigator;
            IsBusy = true;

            this.Init(PageType.ExternalLink);

            // The URL is computed once in the constructor, so a later change to
            // App.DisplayPagePath does not reach this instance.
            this.Url = App.CryptoServiceManager.GetDeepUrl(
                App.ClientUiConfig.Tenant_RecordID,
                Helpers.Settings.UserId,
                App.ClientUiConfig.Employee_RecordID,
                App.ClientUiConfig.SingleSignOnURL,
                App.ClientUiConfig.Language,
                new string[] { "MobileDeepLinkWithPath", "MobileRedirect", App.DisplayPagePath });
        }
    }
}
