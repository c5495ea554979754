/*
 * Produces the bright green AppTheme by setting the inherited colour and folder properties and
 * then passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class BrightGreenThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one green, and the button uses its own green. Images
        /// load from the BrightGreenTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "brightgreen";
            ThemeFolder = "BrightGreenTheme";
            ThemeColor = Color.FromRgb(7, 224, 36);
            TabsColor = Color.FromRgb(7, 224, 36);
            ExternalLinkColor = Color.FromRgb(7, 224, 36);
            ButtonColor = Color.FromRgb(4, 217, 8);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
