/*
 * Checks the client UI config for the maintenance flag. When the flag is set, it loads the banner
 * texts, returns null in place of the config, and queues on the main thread an alert followed by
 * navigation to the login page. Each banner text uses a non-blank custom resource string fetched
 * through its own LocalizationService, and otherwise the built-in translation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Services;
using Xamarin.Forms;

namespace VelvoRix.ViewModels
{
   public class AppMaintenanceBannerViewModel
    {
        public async Task<ClientUIConfigDTO> ShowApplicationMaintenanceBanner(ClientUIConfigDTO _ClientUIConfigDTO)
        {
            if (_ClientUIConfigDTO.MobileDisplayAppMaintenanceBanner == true)
            {
                var _ResourceString = await this.GetResourceStringForMaintenanceBanner();

                // A null return tells the caller the app is in maintenance. The alert and the
                // login redirect are only queued, so this method returns before the user dismisses
                // them.
                _ClientUIConfigDTO = null;

                Device.BeginInvokeOnMainThread(async () =>
                {
                    await App.Current.MainPage.Navigation.NavigationStack.Last().DisplayAlert(_ResourceString.VelvoRix_MaintenanceBanner_Header, _ResourceString.VelvoRix_MaintenanceBanner_Body, _ResourceString.VelvoRix_Common_Ok);

                    // Runs after the alert closes, because the alert is awaited inside the queued
                    // delegate.
                    App.NavigateUserToLoginPage();
                });
            }

            return _ClientUIConfigDTO;
        }

        LocalizationService _LocalizationService = new LocalizationService();
        public async Task<AppMaintenanceBannerDTO> GetResourceStringForMaintenanceBanner()
        {
            var _AppMaintenanceBannerDTO = new AppMaintenanceBannerDTO();
            List<CustomResourceStringTypeDTO> _CustomResourceStringTypeDTOList = new List<CustomResourceStringTypeDTO>();

            _CustomResourceStringTypeDTOList = await _LocalizationService.GetCustomResourcesStringTypes() ?? new List<CustomResourceStringTypeDTO>();

            // When the custom list is null it is treated as empty, so the header, body and button
            // texts fall back to their built-in translations.
            if (_CustomResourceStringTypeDTOList != null)
            {
                // Each text uses the custom value for its key when that value is present and not
                // blank. Otherwise, including when the key is missing, it uses the translation of
                // the same key.
                _AppMaintenanceBannerDTO.VelvoRix_MaintenanceBanner_Header = string.IsNullOrWhiteSpace(_CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_MaintenanceBanner_Header)?.ResourceStringValue) ? _LocalizationService.Translate(LocalizationKeys.VelvoRix_MaintenanceBanner_Header) : _CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_MaintenanceBanner_Header).ResourceStringValue;
                _AppMaintenanceBannerDTO.VelvoRix_MaintenanceBanner_Body = string.IsNullOrWhiteSpace(_CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_MaintenanceBanner_Body)?.ResourceStringValue) ? _LocalizationService.Translate(LocalizationKeys.VelvoRix_MaintenanceBanner_Body) : _CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_MaintenanceBanner_Body).ResourceStringValue;
                _AppMaintenanceBannerDTO.VelvoRix_Common_Ok = string.IsNullOrWhiteSpace(_CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_Common_Ok)?.ResourceStringValue) ? _LocalizationService.Translate(LocalizationKeys.VelvoRix_Common_Ok) : _CustomResourceStringTypeDTOList.FirstOrDefault(x => x.ResourceStringKey == LocalizationKeys.VelvoRix_Common_Ok).ResourceStringValue;
            }

            return _AppMaintenanceBannerDTO;
        }

    }
}
