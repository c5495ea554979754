/*
 * A swappable visual theme: a name and asset folder, a set of Xamarin.Forms colors, and image
 * sources for the icons and backgrounds of each screen. Every member is read-write, so a theme can
 * be filled in piece by piece after it is created. Members are grouped by screen: login, home
 * tiles, benefits, settings, password reset, documents, claim summary and fingerprint prompt.
 */
using Xamarin.Forms;

namespace VelvoRix.Theming
{
    public interface ITheme
    {
        string ThemeFolder { get; set; }

        string Name { get; set; }

        /// <summary>
        /// The logo exists both as a URL string and as a ready ImageSource. Nothing in this
        /// interface keeps the two in step, so an implementation must fill both or callers must
        /// know which one they read.
        /// </summary>
        string LogoImageUrl { get; set; }
        ImageSource LogoImageSource { get; set; }

        /// <summary>
        /// These four colors, together with the menu background image, cover the app's general
        /// chrome rather than any single screen.
        /// </summary>
        Color BaseColor { get; set; }      
        Color TabsColor { get; set; }
        ImageSource MenuBackgroundImageSource { get; set; }

        Color BackgroundColor { get; set; }
        Color ExternalLinkColor { get; set; }

        Color FontColor { get; set; }

        /// <summary>
        /// Login screen images: the footer, icons for the username, password and PIN fields, and
        /// closed and active eye icons.
        /// </summary>
        ImageSource LoginFooterImageSource { get; set; }
        ImageSource LoginUsernameIsonSource { get; set; }
        ImageSource LoginPasswordIconSource { get; set; }
        ImageSource LoginPinIconSource { get; set; }
        ImageSource EyeClosedIconSource { get; set; }
        ImageSource EyeActiveIconSource { get; set; }

        /// <summary>
        /// Home screen assets: the main image plus one icon for each tile kind. These line up with
        /// the entries in MenuItemType.
        /// </summary>
        ImageSource HomeImageSource { get; set; }
        ImageSource HomeAboutMeIconSource { get; set; }
        ImageSource HomeClaimsIconSource { get; set; }
        ImageSource HomeClaimStatementIconSource { get; set; }
        ImageSource HomeBenefitsIconSource { get; set; }
        ImageSource HomeRewardIconSource { get; set; }
        ImageSource HomePageDisplayImageSource { get; set; }
        ImageSource HomeExternalLinkIconSource { get; set; }
        ImageSource HomeNotificatonsIconSource { get; set; }
        ImageSource HomeSettingsIconSource { get; set; }
        ImageSource HomeSubmitClaimIconSource { get; set; }
        ImageSource HomeViewDocumentsIconSource { get; set; }
        ImageSource NotificationIconSource { get; set; }

        ImageSource BenefitsPlusIconSource { get; set; }
        ImageSource BenefitsEqualIconSource { get; set; }

        ImageSource EditIconSource { get; set; }

        /// <summary>
        /// Settings screen icons, one per option, with separate images for notifications on and
        /// off.
        /// </summary>
        ImageSource SettingsLanguageIconSource { get; set; }
        ImageSource SettingsPowerSaveIconSource { get; set; }
        ImageSource SettingsEmailNotificationsIconSource { get; set; }
        ImageSource SettingsPushNotificationsIconSource { get; set; }
        ImageSource SettingsSmsNotificationsIconSource { get; set; }
        ImageSource SettingsFingerprintIconSource { get; set; }
        ImageSource SettingsNoNotifcationsIconSource { get; set; }
        ImageSource SettingsNotifcationsIconSource { get; set; }

        ImageSource ResetPasswordUsernameIconSource { get; set; }
        ImageSource ResetPasswordPINIconSource { get; set; }
        ImageSource ResetPasswordNewPasswordIconSource { get; set; }

        /// <summary>
        /// Document icons for images, PDFs and a confirmed state. The trash icon comes in a normal
        /// and a gray variant.
        /// </summary>
        ImageSource DocumentsImageIcon { get; set; }
        ImageSource DocumentsPdfIcon { get; set; }
        ImageSource DocumentsOkIcon { get; set; }
        ImageSource TrashIcon { get; set; }
        ImageSource TrashIconGray { get; set; }

        ImageSource ClaimSummaryEditIcon { get; set; }
        ImageSource ClaimSummaryCloseIcon { get; set; }

        ImageSource FingerprintpromptIcon { get; set; }
    }
}
