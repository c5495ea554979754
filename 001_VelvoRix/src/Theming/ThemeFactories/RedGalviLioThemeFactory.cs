using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the redgalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class RedGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "redgalvilio";
            ThemeFolder = "RedGalviLioTheme";
            ThemeColor = Color.FromRgb(225, 27, 34);
            TabsColor = Color.FromRgb(225, 27, 34);
            ExternalLinkColor = Color.FromRgb(225, 27, 34);
            ButtonColor = Color.FromRgb(247, 60, 57);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
