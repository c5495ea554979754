using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the lightbluegalvilio theme values, then builds the theme. Its button colour is the
    /// same as the blue theme's. ThemeFolder must match the resource folder name.
    /// </summary>
    public class LightBlueGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "lightbluegalvilio";
            ThemeFolder = "LightBlueGalviLioTheme";
            ThemeColor = Color.FromRgb(94, 185, 228);
            TabsColor = Color.FromRgb(94, 185, 228);
            ExternalLinkColor = Color.FromRgb(94, 185, 228);
            ButtonColor = Color.FromRgb(129, 206, 250);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
