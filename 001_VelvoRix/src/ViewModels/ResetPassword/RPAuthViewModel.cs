/*
 * Starts a password reset from a user name and PIN. Submit checks both fields, stores them
 * encrypted in Settings and asks the reset service for the user's security settings and questions.
 * When none come back, it falls back to the default questions, then keeps the result in
 * App.SecurityInfo and pushes the security-questions page. IsBusy stops a second run while one is
 * in flight, and every failure ends in an alert on the top page.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.Navigation;
using VelvoRix.ViewModels.BaseViewModels;
using Xamarin.Forms;

namespace VelvoRix.ViewModels.ResetPassword
{
    /// <summary>
    /// First reset-password step: user name and PIN, then the user's security questions.
    /// </summary>
    public class RPAuthViewModel : ViewModelBase
    {
        private string _userName;
        private string _pin;

        public string UserName { get { return _userName; } set { _userName = value; OnPropertyChanged(); } }
        public string PIN { get { return _pin; } set { _pin = value; OnPropertyChanged(); } }
        public IResetPasswordService ResetPasswordService { get; set; }
        public ICommand SubmitCommand { get; set; }

        public RPAuthViewModel(INavigationService navigator, IResetPasswordService resetPasswordService)
        {
            Navigator = navigator;
            ResetPasswordService = resetPasswordService;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_PageName_ResetPassword);
            // The lambda awaits Submit, which catches its own exceptions, so a failed call ends in
            // an alert and does not escape the command.
            SubmitCommand = new Command(async () => await Submit());
        }

        private async Task Submit()
        {
            // IsBusy is only set after the input check, so an empty field shows the error without
            // ever marking the view busy.
            if (IsBusy) return;
            try
            {
                if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrWhiteSpace(PIN))
                {
                    await ShowError(LocalizationService.Translate(LocalizationKeys.VelvoRix_ResetPassword_WrongDataError));
                    return;
                }
                IsBusy = true;
                // The reset calls read the encrypted user name and PIN from Settings.
                App.CryptoServiceManager.InitCrypto(Settings.RSAKeyString);
                // Encrypt returns bytes, which are turned into a string with UTF-8 before they are
                // stored; InitCrypto runs first so the key is in place for both calls.
                Settings.Username = Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(UserName));
                Settings.PIN = Encoding.UTF8.GetString(App.CryptoServiceManager.Encrypt(PIN));

                var securityInfo = await ResetPasswordService.GetSecuritySettingsAndQuestions();
                // Null comes back on 503; the service has already shown the maintenance alert.
                if (securityInfo == null) return;
                // An unknown user gets the tenant's default questions, and any answer is refused
                // without telling the user that the name is unknown.
                App.IsInValidUser = securityInfo.SecurityQuestions == null || !securityInfo.SecurityQuestions.Any();
                if (App.IsInValidUser)
                    securityInfo.SecurityQuestions = await ResetPasswordService.GetDefaultSecurityQuestions();
                // The list is still empty here only when the default questions are missing too;
                // the user then gets the same wrong-data message as for blank input.
                if (securityInfo.SecurityQuestions == null || !securityInfo.SecurityQuestions.Any())
                {
                    await ShowError(LocalizationService.Translate(LocalizationKeys.VelvoRix_ResetPassword_WrongDataError));
                    return;
                }
                App.SecurityInfo = securityInfo;
                await Navigator.PushAsync<RPSecurityQuestionsViewModel>();
            }
            catch (Exception ex)
            {
                await ShowError(ex.Message);
            }
            finally
            {
                // Runs on every path, including the returns after a null result or an empty
                // question list.
                IsBusy = false;
            }
        }

        private Task ShowError(string message)
        {
            return Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), message,
                LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
        }
    }
}
