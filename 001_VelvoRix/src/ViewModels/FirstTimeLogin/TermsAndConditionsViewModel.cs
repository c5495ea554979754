using VelvoRix.Helpers;
using VelvoRix.ViewModels.BaseViewModels;

namespace VelvoRix.ViewModels.FirstTimeLogin
{
    /// <summary>
    /// This view model holds the terms text for display. SecuritySettingsViewModel fills it in
    /// after pushing the page.
    /// </summary>
    public class TermsAndConditionsViewModel : ViewModelBase
    {
        #region PRIVATE VARIABLE
        /// <summary>
        /// The terms content
        /// </summary>
        string _termsContent;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Gets or sets the terms content.
        /// </summary>
        /// <value>
        /// The terms content.
        /// </value>
        public string TermsContent
        {
            get { return _termsContent; }
            set
            {
                _termsContent = value;
                // The notice is needed because the content arrives after the page has been pushed
                // and bound.
                OnPropertyChanged(nameof(TermsContent));
            }
        }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Initializes a new instance of the <see cref="TermsAndConditionsViewModel"/> class.
        /// </summary>
        public TermsAndConditionsViewModel()
        {
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_FirstTimeLogin_SecuritySettings_TermsContent_Header);
        }
        #endregion
    }
}
