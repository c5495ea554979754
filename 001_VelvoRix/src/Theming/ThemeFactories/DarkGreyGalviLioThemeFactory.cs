using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the darkgreygalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class DarkGreyGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "darkgreygalvilio";
            ThemeFolder = "DarkGreyGalviLioTheme";
            ThemeColor = Color.FromRgb(77, 79, 83);
            TabsColor = Color.FromRgb(77, 79, 83);
            ExternalLinkColor = Color.FromRgb(77, 79, 83);
            ButtonColor = Color.FromRgb(94, 99, 107);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
