/*
 * Holds one visual theme as plain settable properties: a folder and name, a logo, six colours, and
 * image sources grouped by the page they belong to. It has no logic of its own. ThemeCreator gets
 * a filled instance back from whichever theme factory the configured colour scheme selects.
 * Nothing here validates or sets defaults, so an image a factory leaves unset stays null and an
 * unset colour stays at the Color struct's default value.
 */
using Xamarin.Forms;

namespace VelvoRix.Theming
{
    public class AppTheme : ITheme
    {
        /// <summary>
        /// ThemeFolder and Name are plain strings with no checks, so a null or empty value is
        /// stored as is.
        /// </summary>
        public string ThemeFolder { get; set; }

        public string Name { get; set; }

        #region App Icon

        /// <summary>
        /// The URL and LogoImageSource are independent auto properties. Assigning one does not
        /// change the other, so a factory must set each one it wants populated.
        /// </summary>
        public string LogoImageUrl { get; set; }

        public ImageSource LogoImageSource { get; set; }

        #endregion

        #region Colors        

        /// <summary>
        /// Colours are stored exactly as assigned, with nothing derived between them. For example,
        /// setting BaseColor leaves TabsColor and ButtonColor untouched.
        /// </summary>
        public Color BaseColor { get; set; }

        public Color TabsColor { get; set; }

        public Color BackgroundColor { get; set; }        

        public Color ExternalLinkColor { get; set; }

        public Color FontColor {get;set;}

        public Color ButtonColor { get; set; }
        #endregion

        #region Images

        #region Login
        /// <summary>
        /// Each image below is a separate ImageSource reference. A factory that skips one leaves it
        /// null rather than falling back to another icon.
        /// </summary>
        public ImageSource LoginFooterImageSource { get; set; }
        public ImageSource LoginUsernameIsonSource { get; set; }
        public ImageSource LoginPasswordIconSource { get; set; }
        public ImageSource LoginPinIconSource { get; set; }
        public ImageSource EyeClosedIconSource { get; set; }
        public ImageSource EyeActiveIconSource { get; set; }
		#endregion

		#region Menu
        public ImageSource MenuBackgroundImageSource { get; set; }
		#endregion

		#region Home Page
		public ImageSource HomeImageSource { get; set; }
        public ImageSource HomeAboutMeIconSource { get; set; }
        public ImageSource HomeClaimsIconSource { get; set; }
        public ImageSource HomeBenefitsIconSource { get; set; }
        public ImageSource HomeRewardIconSource { get; set; }
        public ImageSource HomeNotificatonsIconSource { get; set; }
        public ImageSource HomeClaimStatementIconSource { get; set; }
        public ImageSource HomePageDisplayImageSource { get; set; }
        //New Button Requirements
        public ImageSource HomeExternalLinkIconSource { get; set; }
        public ImageSource HomeSettingsIconSource { get; set; }
        public ImageSource HomeSubmitClaimIconSource { get; set; }
        public ImageSource HomeViewDocumentsIconSource { get; set; }
        #endregion

        #region Notification Page
        public ImageSource NotificationIconSource { get; set; }
		#endregion

		#region Benefits Page
		public ImageSource BenefitsPlusIconSource { get; set; }
        public ImageSource BenefitsEqualIconSource { get; set; }
		#endregion

		#region Claim Summary Page
		public ImageSource EditIconSource { get; set; }
        public ImageSource EditBreakdownIconSource { get; set; }
        public ImageSource DeleteBreakdownIconSource { get; set; }
		#endregion

		#region Settings Page
		public ImageSource SettingsLanguageIconSource { get; set; }
        public ImageSource SettingsPowerSaveIconSource { get; set; }
        public ImageSource SettingsEmailNotificationsIconSource { get; set; }
        public ImageSource SettingsPushNotificationsIconSource { get; set; }
        public ImageSource SettingsSmsNotificationsIconSource { get; set; }
        public ImageSource SettingsFingerprintIconSource { get; set; }
        public ImageSource SettingsNoNotifcationsIconSource { get; set; }
        public ImageSource SettingsNotifcationsIconSource { get; set; }
		#endregion

		#region Forgot Password Page
		public ImageSource ResetPasswordUsernameIconSource { get; set; }
        public ImageSource ResetPasswordPINIconSource { get; set; }
        public ImageSource ResetPasswordNewPasswordIconSource { get; set; }
		#endregion

		#region Confirm Identity Page
		public ImageSource ConfirmIdentityDOBIconSource { get; set; }
        public ImageSource ConfirmIdentityEmployeeNumberIconSource { get; set; }
        
        #endregion

        #region Notification Settings
        /// <summary>
        /// These three are separate from the Settings Page properties above.
        /// SettingsNoNotificationsIcon and SettingsNoNotifcationsIconSource can hold different
        /// images, and each has to be assigned on its own.
        /// </summary>
        public ImageSource SettingsNoNotificationsIcon { get; set; }

        public ImageSource SettingsBannersNotificationsIcon { get; set; }

        public ImageSource SettingsAlertNotificationsIcon { get; set; }
        #endregion

        #region Submit Claim Page
        public ImageSource DocumentsImageIcon { get; set; }

        public ImageSource DocumentsPdfIcon { get; set; }

        public ImageSource DocumentsOkIcon { get; set; }

        public ImageSource TrashIcon { get; set; }
        #endregion

        public ImageSource AccordionDefaultIcon { get; set; }

        /// <summary>
        /// TrashIconGray is its own property and is not derived from TrashIcon, so the two can hold
        /// different images.
        /// </summary>
        public ImageSource TrashIconGray { get; set; }

        public ImageSource ClaimSummaryEditIcon { get; set; }

        public ImageSource ClaimSummaryCloseIcon { get; set; }
        public ImageSource FingerprintpromptIcon { get; set; }
        #endregion
    }
}
