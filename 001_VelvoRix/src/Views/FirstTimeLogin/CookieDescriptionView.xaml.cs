/*
 * Page code-behind whose XAML is compiled at build time; the constructor only builds that layout.
 */
using Xamarin.Forms.Xaml;

namespace VelvoRix.Views.FirstTimeLogin
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CookieDescriptionView
	{
		public CookieDescriptionView ()
		{
			InitializeComponent ();
		}
	}
}
