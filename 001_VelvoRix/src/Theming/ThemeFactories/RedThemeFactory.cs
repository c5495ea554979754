/*
 * Produces the red AppTheme by setting the inherited colour and folder properties and then passing
 * the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class RedThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one red, and the button uses a lighter red. Images load
        /// from the RedTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "red";
            ThemeFolder = "RedTheme";
            ThemeColor = Color.FromRgb(230, 21, 59);
            TabsColor = Color.FromRgb(230, 21, 59);
            ExternalLinkColor = Color.FromRgb(230, 21, 59);
            ButtonColor = Color.FromRgb(247, 60, 57);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
