using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the greengalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class GreenGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "greengalvilio";
            ThemeFolder = "GreenGalviLioTheme";
            ThemeColor = Color.FromRgb(122, 184, 0);
            TabsColor = Color.FromRgb(122, 184, 0);
            ExternalLinkColor = Color.FromRgb(122, 184, 0);
            ButtonColor = Color.FromHex("#85CF17");
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
