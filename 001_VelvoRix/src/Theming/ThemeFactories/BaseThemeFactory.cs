/*
 * Builds an AppTheme from colour and folder values that a subclass first sets on the public
 * properties, plus the client's logo URL and font colour. Each concrete factory assigns ThemeName,
 * ThemeFolder and the colours, then calls BuildThemeObject. That method copies the values into a
 * new theme and then calls UpdateIconsSources, which points every icon at an embedded resource
 * name. The properties are shared state, so they must be set before BuildThemeObject runs. A theme
 * built without setting them gets default colours and resource names with an empty theme segment.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class BaseThemeFactory
    {
        /// <summary>
        /// Root of every embedded resource name. A name is built by joining this root, the theme
        /// folder, an optional page folder and the file name with dots.
        /// </summary>
        protected string BaseThemeFolder { get; set; } = "VelvoRix.Resources";
        /// <summary>
        /// These page folder names are inserted between the theme folder and the file name for
        /// icons that belong to one page.
        /// </summary>
        protected string BaseThemeHomeFolder { get; set; } = "HomePage";
        protected string BaseThemeBenefitsFolder { get; set; } = "BenefitsPage";
        protected string BaseThemeSettingsFolder { get; set; } = "SettingsPage";

        /// <summary>
        /// Set by the subclass before BuildThemeObject. ThemeName becomes AppTheme.Name, and
        /// ThemeFolder becomes the middle segment of most resource names.
        /// </summary>
        public string ThemeName { get; set; }
        public string ThemeFolder { get; set; }
        public Color ThemeColor { get; set; }
        public Color TabsColor { get; set; }
        public Color ExternalLinkColor { get; set; }
        public Color ThemeBackgroundColor { get; set; }
        public Color ButtonColor { get; set; }

        /// <summary>
        /// clientUiConfigDto must not be null, because its properties are read directly.
        /// </summary>
        protected AppTheme BuildThemeObject(ClientUIConfigDTO clientUiConfigDto)
        {
            var appLogo = clientUiConfigDto.MobileAppLogoURL;
            // The logo falls back to the bundled logo.png when MobileAppLogoURL is blank or is not
            // a well-formed absolute URI. For example, "img/logo.png" is relative and gets the
            // fallback, while an absolute https address is loaded from that URI. The font colour
            // is parsed with Color.FromHex when the text is non-empty, and is black otherwise.
            var ApptTheme = new AppTheme
            {
                Name = ThemeName,
                LogoImageSource = (string.IsNullOrWhiteSpace(appLogo) || !System.Uri.IsWellFormedUriString(appLogo, System.UriKind.Absolute)) ? ImageSource.FromResource("VelvoRix.Resources.logo.png") : ImageSource.FromUri(new System.Uri(appLogo)),
                BaseColor = ThemeColor,
                BackgroundColor = ThemeBackgroundColor,
                ExternalLinkColor = ExternalLinkColor,
                TabsColor = TabsColor,
                FontColor = (!string.IsNullOrEmpty(clientUiConfigDto.MobileAppFontColor)) ? Color.FromHex(clientUiConfigDto.MobileAppFontColor) : Color.Black,
                ButtonColor = ButtonColor
            };

            // Icons are filled in last, so theme.ThemeFolder and all icon paths come from the same
            // ThemeFolder value that the subclass set.
            UpdateIconsSources(ApptTheme);
            return ApptTheme;
        }

        /// <summary>
        /// Sets theme.ThemeFolder and every icon source. With ThemeFolder "BlueTheme", the username
        /// icon becomes "VelvoRix.Resources.BlueTheme.usernameicon.png", and the about-me icon
        /// becomes "VelvoRix.Resources.BlueTheme.HomePage.icoAboutMe.png". Each built name must
        /// match an embedded resource name exactly, including case and spelling.
        /// </summary>
        protected void UpdateIconsSources(AppTheme theme)
        {
            theme.ThemeFolder = ThemeFolder;
            theme.LoginFooterImageSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".loginfooter.png");
            theme.LoginUsernameIsonSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".usernameicon.png");
            theme.LoginPasswordIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".passwordicon.png");
            theme.LoginPinIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".pinicon.png");
            theme.EyeClosedIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".eyeiconclosed.png");
            theme.EyeActiveIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".eyeiconactive.png");
            theme.MenuBackgroundImageSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".navbackground.png");
            // Home page icons add BaseThemeHomeFolder as an extra segment after the theme folder.
            theme.HomeAboutMeIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoAboutMe.png");
            theme.HomeClaimsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoClaimSubmit.png");
            theme.HomeBenefitsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoBenefitsMain.png");
            theme.HomeRewardIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoRewardsMain.png");
            theme.HomeNotificatonsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoNotifications.png");
            theme.HomeClaimStatementIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoClaimStatement.png");
            theme.HomeExternalLinkIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoMore.png");
            theme.HomePageDisplayImageSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoScreenshot.png");
            theme.HomeSettingsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoSettings.png");
            theme.HomeSubmitClaimIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoSubitAClaim.png");
            theme.HomeViewDocumentsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeHomeFolder + ".icoViewDocument.png");
            theme.NotificationIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".notificationicon.png");
            // Benefits page icons sit one level deeper, under BaseThemeBenefitsFolder.
            theme.BenefitsPlusIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeBenefitsFolder + ".plusicon.png");
            theme.BenefitsEqualIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeBenefitsFolder + ".equalicon.png");
            // This name leaves out ThemeFolder, so every theme shares one image. The okimg,
            // accordiondefaulticon, icotrashgray and FingerprintpromptIcon names below work the
            // same way.
            theme.EditIconSource = ImageSource.FromResource(BaseThemeFolder + ".editicon.png");
            theme.EditBreakdownIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".editbreakdownicon.png");
            theme.DeleteBreakdownIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".deletebreakdownicon.png");
            theme.SettingsLanguageIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".settingsflagicon.png");
            theme.SettingsPowerSaveIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".settingsbulbicon.png");
            theme.SettingsEmailNotificationsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".settingsemailicon.png");
            theme.SettingsPushNotificationsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".settingspushicon.png");
            theme.SettingsSmsNotificationsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".setingssmsicon.png");
            theme.SettingsFingerprintIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".settingsfingerprinticon.png");
            // The reset-password icons reuse the same files as the login username, PIN and
            // password icons.
            theme.ResetPasswordUsernameIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".usernameicon.png");
            theme.ResetPasswordPINIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".pinicon.png");
            theme.ResetPasswordNewPasswordIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".passwordicon.png");
            theme.ConfirmIdentityDOBIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".dobicon.png");
            theme.ConfirmIdentityEmployeeNumberIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".empnumbericon.png");
            // These two notification icons sit under BaseThemeSettingsFolder, while the other
            // settings icons above sit directly in the theme folder.
            theme.SettingsNoNotifcationsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeSettingsFolder + ".nonotificationicon.png");
            theme.SettingsNotifcationsIconSource = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + "." + BaseThemeSettingsFolder + ".notificationicon.png");
            theme.DocumentsImageIcon = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".documentimage.png");
            theme.DocumentsPdfIcon = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".documentpdf.png");
            theme.DocumentsOkIcon = ImageSource.FromResource(BaseThemeFolder + ".okimg.png");
            theme.TrashIcon = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".icotrash.png");
            theme.AccordionDefaultIcon = ImageSource.FromResource(BaseThemeFolder + ".accordiondefaulticon.png");
            theme.TrashIconGray = ImageSource.FromResource(BaseThemeFolder + ".icotrashgray.png");
            theme.ClaimSummaryEditIcon = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".claimsummaryediticon.png");
            theme.ClaimSummaryCloseIcon = ImageSource.FromResource(BaseThemeFolder + "." + ThemeFolder + ".claimsummarycloseicon.png");
            theme.FingerprintpromptIcon = ImageSource.FromResource(BaseThemeFolder + ".FingerprintpromptIcon.png");
        }
    }
}
