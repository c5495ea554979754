/*
 * Produces the black-and-white AppTheme by setting the inherited colour and folder properties and
 * then passing the client config to BuildThemeObject.
 */
using VelvoRix.DTO;
using Xamarin.Forms;

namespace VelvoRix.Theming.ThemeFactories
{
    public class BlackWhiteThemeFactory : BaseThemeFactory
    {
        /// <summary>
        /// Main, tab and link colours are black, and the button is a dark grey. Images load from
        /// the BlackWhiteTheme folder.
        /// </summary>
        public AppTheme CreateTheme(ClientUIConfigDTO clientUiConfigDto)
        {
            ThemeName = "blackwhite";
            ThemeFolder = "BlackWhiteTheme";
            ThemeColor = Color.Black;
            TabsColor = Color.Black;
            ExternalLinkColor = Color.Black;
            ButtonColor = Color.FromRgb(51, 51, 51);
            ThemeBackgroundColor = Color.FromRgb(248, 249, 252);

            return BuildThemeObject(clientUiConfigDto);
        }
    }
}
