/*
 * Maps the colour scheme text in a client UI config to a theme factory and returns the AppTheme
 * that factory builds. Each recognised scheme accepts either a hex code or a name. Besides
 * building the theme, a match records the scheme's canonical name in Settings.AppColorScheme and
 * in the application Properties dictionary under Constants.AppColorScheme. An unrecognised value
 * falls back to the red factory and records nothing.
 */
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Theming.ThemeFactories;
using Xamarin.Forms;

namespace VelvoRix.Theming
{
	public static class ThemeCreator
	{
		/// <summary>
		/// uiConfig and its MobileAppColorScheme must not be null. ToLower is called on the scheme
		/// directly, so a null throws NullReferenceException before any factory runs.
		/// </summary>
		public static AppTheme CreateAppTheme(ClientUIConfigDTO uiConfig)
		{
			AppTheme theme;

			// Lowercasing makes matching case-insensitive, so "#FF0000" becomes "#ff0000" and
			// "Red" becomes "red", and both pick the red case. Spaces are not trimmed, so " red"
			// goes to the default branch.
			switch (uiConfig.MobileAppColorScheme.ToLower())
			{	
				case "#000000":
				case "black":
					theme = new BlackWhiteThemeFactory().CreateTheme(uiConfig);
					// The right-hand assignment to Settings.AppColorScheme runs first, and the
					// same name is then stored in Application.Current.Properties. A hex input like
					// "#000000" is therefore recorded as "black", and Application.Current must
					// exist when this runs.
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "black";
					break;
				case "#ff0000":
				case "red":
					theme = new RedThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "red";
					break;
				case "#1e05fc":
				case "blue":
					theme = new BlueThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "blue";
					break;
				case "#07e024":
				case "green":
					theme = new GreenThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "green";
					break;
				case "#fa7202":
				case "orange":
					theme = new OrangeThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "orange";
					break;
				case "#5eb9e4":
				case "lightbluegalvilio":
					theme = new LightBlueGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "lightbluegalvilio";
					break;
				case "#7ab800":
				case "greengalvilio":
					theme = new GreenGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "greengalvilio";
					break;
				case "#6e267b":
				case "purplegalvilio":
					theme = new PurpleGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "purplegalvilio";
					break;
				case "#f0ab00":
				case "goldgalvilio":
					theme = new GoldGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "goldgalvilio";
					break;
				case "#4d4f53":
				case "darkgreygalvilio":
					theme = new DarkGreyGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "darkgreygalvilio";
					break;
				case "#a50034":
				case "lgredgalvilio":
					theme = new LGRedGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "lgredgalvilio";
					break;
				case "#e11b22":
				case "redgalvilio":
					theme = new RedGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "redgalvilio";
					break;
				case "#0039a6":
				case "darkbluegalvilio":
					theme = new DarkBlueGalviLioThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "darkbluegalvilio";
					break;
				case "#1b02fc":
				case "brightblue":
					theme = new BrightBlueThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "brightblue";
					break;
				case "#07f024":
				case "brightgreen":
					theme = new BrightGreenThemeFactory().CreateTheme(uiConfig);
					Xamarin.Forms.Application.Current.Properties[Constants.AppColorScheme] = Settings.AppColorScheme = "brightgreen";
					break;
				default:
					// Unlike the "red" case, this branch writes neither Settings.AppColorScheme
					// nor the Properties entry, so both keep whatever value they held before.
					theme = new RedThemeFactory().CreateTheme(uiConfig);
					break;
			}

			return theme;
		}
	}
}
