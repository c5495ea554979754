using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the purplegalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class PurpleGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "purplegalvilio";
            ThemeFolder = "PurpleGalviLioTheme";
            ThemeColor = Color.FromRgb(110, 38, 123);
            TabsColor = Color.FromRgb(110, 38, 123);
            ExternalLinkColor = Color.FromRgb(110, 38, 123);
            ButtonColor = Color.FromRgb(137, 61, 145);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
