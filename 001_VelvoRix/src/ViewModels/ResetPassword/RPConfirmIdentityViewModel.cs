/*
 * Confirms an identity without security questions. Submit checks that an employee number was
 * entered, sends it with the birth date to the reset service and tells the user whether a
 * temporary password is on its way. On success it opens sign in and clears the navigation stack,
 * and any exception message is shown in an error alert.
 */
using System;
using System.Globalization;
using System.Linq;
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
    /// Reset without security questions: the user confirms birth date and employee number, and a
    /// temporary password is sent.
    /// </summary>
    public class RPConfirmIdentityViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts at today, so a picker left untouched submits today's date.
        /// </summary>
        private DateTime _dateOfBirth = DateTime.Today;
        private string _employeeNumber;

        public DateTime DateOfBirth { get { return _dateOfBirth; } set { _dateOfBirth = value; OnPropertyChanged(); } }
        public string EmployeeNumber { get { return _employeeNumber; } set { _employeeNumber = value; OnPropertyChanged(); } }
        public IResetPasswordService ResetPasswordService { get; set; }
        public ICommand SubmitCommand { get; set; }

        public RPConfirmIdentityViewModel(INavigationService navigator, IResetPasswordService resetPasswordService)
        {
            Navigator = navigator;
            ResetPasswordService = resetPasswordService;
            Name = LocalizationService.Translate(LocalizationKeys.VelvoRix_ConfirmIdentity_Header);
            SubmitCommand = new Command(async () => await Submit());
        }

        private async Task Submit()
        {
            if (IsBusy) return;
            try
            {
                IsBusy = true;
                // The service sends App.ClientUiConfig.DateFormat along, so the date is written in it.
                bool confirmed = !string.IsNullOrWhiteSpace(EmployeeNumber) && await ResetPasswordService.ConfirmIdentity(
                    DateOfBirth.ToString(App.ClientUiConfig.DateFormat, CultureInfo.InvariantCulture), EmployeeNumber);
                // Cleared before the alert is awaited, so the view is no longer busy while the
                // dialog is open; finally clears it again.
                IsBusy = false;
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert("",
                    LocalizationService.Translate(confirmed ? LocalizationKeys.VelvoRix_ConfirmIdentity_TempPassPrompt : LocalizationKeys.VelvoRix_ConfirmIdentity_WrongInfoError),
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
                if (confirmed)
                {
                    // Back to sign in with the temporary password, as after a reset.
                    await Navigator.PushAsync<LoginViewModel>();
                    // Called only after the push has finished, so Login is already on top when the
                    // stack is cleared.
                    Navigator.ClearStack();
                }
            }
            catch (Exception ex)
            {
                await Application.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Error), ex.Message,
                    LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok));
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
