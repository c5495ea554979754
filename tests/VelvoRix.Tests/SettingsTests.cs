using System;
using System.Linq;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels;
using VelvoRix.Views;
using VelvoRix.Views.CustomControls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using Xunit.Abstractions;

namespace VelvoRix.Tests
{
    public class SettingsTests
    {
        private readonly ITestOutputHelper _out;
        public SettingsTests(ITestOutputHelper o) { _out = o; }

        [Fact]
        public void Explore()
        {
            AppDomain.CurrentDomain.FirstChanceException += (s, e) => System.IO.File.AppendAllText("/tmp/j16/fce.txt", "FCE " + e.Exception.GetType().Name + ": " + e.Exception.Message + "\n" + e.Exception.StackTrace + "\n\n");
            Phone.Start();
            Phone.SignIn("jsmith", "Welcome2024!");
            Phone.Shows<HomeViewModel>();
            _out.WriteLine("after home dialogs " + string.Join("|", Forms.Dialogs.Select(d => d.Title + ":" + d.Message)));
            OpenMenu("Settings");
            var vm = Phone.Shows<SettingsViewModel>();
            _out.WriteLine("langs " + string.Join(",", vm.Languages?.Select(l => l.LanguageName + "=" + l.LanguageCode) ?? new string[0]));
            _out.WriteLine("sel " + vm.SelectedLanguage + " / " + vm.SelectedLanguageType?.LanguageCode + " busy " + vm.IsBusy);
            _out.WriteLine("dialogs " + string.Join("|", Forms.Dialogs.Select(d => d.Title + ":" + d.Message)));
            var picker = Phone.Elements(Phone.Page).OfType<Picker>().Single();
            _out.WriteLine("picker " + picker.SelectedIndex + " items " + picker.Items.Count);
            Phone.Do(() => picker.SelectedIndex = 1);
            Phone.Settle();
            _out.WriteLine("page " + Phone.Page.GetType().Name + " dialogs " + string.Join("|", Forms.Dialogs.Select(d => d.Title + ":" + d.Message)));
            _out.WriteLine("AppLanguage " + Settings.AppLanguage + " cfg " + App.ClientUiConfig.Language);
            _out.WriteLine("menu " + string.Join(",", App.MainMenu.MenuItems.Select(m => m.Name)));
            var home = Phone.ViewModel<HomeViewModel>();
            _out.WriteLine("home " + home?.WelcomeText);
        }

        private static void OpenMenu(string name)
        {
            var page = (BaseContentPage)Phone.Page;
            Phone.Do(() => page.ShowMenu());
            var list = ((SliderMenu)page.SlideMenu).FindByName<ListView>("MainMenuList");
            var item = list.ItemsSource.Cast<MainMenuItem>().Single(m => m.Name == name || m.Name.StartsWith(name + " ("));
            Phone.Do(() => list.SelectedItem = item);
        }
    }
}
