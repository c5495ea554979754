/*
 * Builds the URL of a page shown inside the app: the constructor asks App.CryptoServiceManager for
 * a deep link built from the tenant, user, employee, single sign-on URL, language and
 * App.DisplayPagePath. Url stays empty if building the link throws, and this class never clears
 * IsBusy.
 */
using System;
using Autofac;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels
{
    public class PageDisplayViewModel : ViewModelBase
    {
        public string Url { get; set; }

        public PageDisplayViewModel(INavigationService navigator)
        {
            Navigator = navigator;
            IsBusy = true;
            Init(PageType.PageDisplay);
            Url = string.Empty;
            try {
                Url = App.CryptoServiceManager.GetDeepUrl(App.ClientUiConfig.Tenant_RecordID, VelvoRix.Helpers.Settings.UserId,
                    App.ClientUiConfig.Employee_RecordID,  App.ClientUiConfig.SingleSignOnURL, App.ClientUiConfig.Language, 
                    new string[] { "MobileDeepLinkWithPath", "MobileRedirect", App.DisplayPagePath });
            }
            catch (Exception) {

            }
        }
    }
}
