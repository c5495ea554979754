/*
 * Produces the orange AppTheme by setting the inherited colour and folder properties and then
 * passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class OrangeThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one orange, and the button uses a darker orange. Images
        /// load from the OrangeTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "orange";
            ThemeFolder = "OrangeTheme";
            ThemeColor = Color.FromRgb(250, 114, 2);
            TabsColor = Color.FromRgb(250, 114, 2);
            ExternalLinkColor = Color.FromRgb(250, 114, 2);
            ButtonColor = Color.FromRgb(193, 106, 34);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
