/*
 * Produces the green AppTheme by setting the inherited colour and folder properties and then
 * passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class GreenThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours share one green, and the button uses a lighter green. Images
        /// load from the GreenTheme resource folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "green";
            ThemeFolder = "GreenTheme";
            ThemeColor = Color.FromRgb(101, 165, 4);
            TabsColor = Color.FromRgb(101, 165, 4);
            ExternalLinkColor = Color.FromRgb(101, 165, 4);
            ButtonColor = Color.FromRgb(133, 207, 23);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
