/*
 * Holds bindable cookie notice text, raising a change notification on each set, and takes its page
 * title from a localized header.
 */
using VelvoRix.Helpers;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.FirstTimeLogin
{
    public class CookieNoticeViewModel : ViewModelBase
    {
        private string _cookieContent;
        public string CookieContent
        {
            get { return _cookieContent; }
            set
            {
                _cookieContent = value;
                OnPropertyChanged("CookieContent");
            }
        }

        public CookieNoticeViewModel()
        {
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_CookieNotice_Header);
        }
    }
}
