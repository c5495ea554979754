/*
 * Produces the blue AppTheme by setting the inherited colour and folder properties and then
 * passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class BlueThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one blue, and the button uses a lighter blue. Images
        /// load from the BlueTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "blue";
            ThemeFolder = "BlueTheme";
            ThemeColor = Color.FromRgb(0, 156, 250);
            TabsColor = Color.FromRgb(0, 156, 250);
            ExternalLinkColor = Color.FromRgb(0, 156, 250);
            ButtonColor = Color.FromRgb(129, 206, 250);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
