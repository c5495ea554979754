/*
 * Produces the bright blue AppTheme by setting the inherited colour and folder properties and then
 * passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class BrightBlueThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one value, and the button is slightly darker. Images
        /// load from the BrightBlueTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "brightblue";
            ThemeFolder = "BrightBlueTheme";
            ThemeColor = Color.FromRgb(30, 5, 252);
            TabsColor = Color.FromRgb(30, 5, 252);
            ExternalLinkColor = Color.FromRgb(30, 5, 252);
            ButtonColor = Color.FromRgb(20, 9, 230);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
