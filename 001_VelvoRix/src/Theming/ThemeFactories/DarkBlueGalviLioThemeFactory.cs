using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    /// <summary>
    /// Sets the darkbluegalvilio theme values, then builds the theme. ThemeFolder must match the
    /// embedded resource folder name.
    /// </summary>
    public class DarkBlueGalviLioThemeFactory : BaseThemeFactory
    {
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "darkbluegalvilio";
            ThemeFolder = "DarkBlueGalviLioTheme";
            ThemeColor = Color.FromRgb(0, 57, 166);
            TabsColor = Color.FromRgb(0, 57, 166);
            ExternalLinkColor = Color.FromRgb(0, 57, 166);
            ButtonColor = Color.FromRgb(9, 81, 189);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
