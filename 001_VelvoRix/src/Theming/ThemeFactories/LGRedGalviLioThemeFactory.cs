using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the lgredgalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class LGRedGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "lgredgalvilio";
            ThemeFolder = "LGRedGalviLioTheme";
            ThemeColor = Color.FromRgb(165, 0, 52);
            TabsColor = Color.FromRgb(165, 0, 52);
            ExternalLinkColor = Color.FromRgb(165, 0, 52);
            ButtonColor = Color.FromRgb(201, 22, 63);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
