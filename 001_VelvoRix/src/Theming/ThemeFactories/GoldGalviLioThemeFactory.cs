using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the goldgalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class GoldGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "goldgalvilio";
            ThemeFolder = "GoldGalviLioTheme";
            ThemeColor = Color.FromRgb(240, 171, 0);
            TabsColor = Color.FromRgb(240, 171, 0);
            ExternalLinkColor = Color.FromRgb(240, 171, 0);
            ButtonColor = Color.FromRgb(217, 154, 11);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
