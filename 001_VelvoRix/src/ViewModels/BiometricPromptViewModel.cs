/*
 * Backs a screen asking the user whether to turn on biometric sign-in, with accept, decline and
 * remind-later choices. Each command sends a flag and a numeric code to
 * App.BiomatricAPISetCallAsync. Only when that call returns true does it go on: accept and decline
 * also update the settings view model, and all three then go to the home page. Any exception
 * inside a command is caught and dropped, so the user stays on the prompt.
 */
using Autofac;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.DTO;
using VelvoRix.Infrastructure;
using VelvoRix.Interfaces;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
    public class BiometricPromptViewModel : ViewModelBase
    {
        
        #region Fields...
        private BiometricPromptDTO _BiometricPromptDTO = new BiometricPromptDTO();
        #endregion

        #region Service...
        public IBiometricPromptService _BiometricPromptService { get; set; }
        #endregion

        #region Commands...
        public ICommand AcceptCommand { get; set; }
        public ICommand DeclineCommand { get; set; }
        public ICommand RemindLaterCommand { get; set; }
        #endregion

        public BiometricPromptViewModel(INavigationService navigator, IBiometricPromptService biometricPromptService)
        {
            Navigator = navigator;

            this._BiometricPromptService = biometricPromptService;

            // The view factory is resolved once here, and the command lambdas below capture it for
            // later use.
            var container = AutofacConfig.GetConfiguredContainer();
            var nav = container.Resolve<IViewFactory>();


            AcceptCommand = new Command(
                async () =>
                {
                    try
                    {
                        // Accept sends true with code 1, decline sends false with 0, and
                        // remind-later sends false with 2.
                        bool Response = await App.BiomatricAPISetCallAsync(true, 1);
                        if (Response)
                        {
                            // Gets the settings page from the view factory and uses its
                            // BindingContext as a SettingsViewModel, so the settings screen's own
                            // instance records the choice.
                            await (nav.Resolve<SettingsViewModel>().BindingContext as SettingsViewModel).BiometricPromptEnable();
                            await NavigateToHome();
                        }
                    }
                    catch (Exception)
                    {
                    }
                });

            DeclineCommand = new Command(
               async () =>
               {
                   try
                   {

                       bool Response = await App.BiomatricAPISetCallAsync(false, 0);
                       if (Response)
                       {
                           await (nav.Resolve<SettingsViewModel>().BindingContext as SettingsViewModel).BiometricPromptDisable();
                           await NavigateToHome();
                       }
                   }
                   catch (Exception)
                   {
                   }
               });

            RemindLaterCommand = new Command(
               async () =>
               {
                   try
                   {
                       // Remind-later leaves the settings view model unchanged and only navigates.
                       bool Response = await App.BiomatricAPISetCallAsync(false, 2);
                       if (Response)
                       {
                           await NavigateToHome();
                       }
                   }
                   catch (Exception)
                   {
                   }
               });
        }

        public async Task LoadBiometricPrompt()
        {

        }
        /// <summary>
        /// Pushes the home page first and only then removes the prompt from the navigation stack.
        /// </summary>
        private async Task NavigateToHome()
        {
            await Navigator.PushAsync<HomeViewModel>();
            Navigator.RemoveFormStack<BiometricPromptViewModel>();
        }
    }
}
