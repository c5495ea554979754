/*
 * Loads the client UI configuration and lets the maintenance banner view model inspect or replace
 * it. It then converts the date format to the standard one and turns the MenuItems JSON string
 * into MenuItemDtos.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;
using VelvoRix.ViewModels;

namespace VelvoRix.Services
{
    public class EmployeeClientUIConfigService : RestService, IEmployeeClientUIConfigService
    {
        /// <summary>
        /// Created along with the service and reused for every GetClientUIConfig call.
        /// </summary>
        AppMaintenanceBannerViewModel _AppMaintenanceBannerViewModel = new AppMaintenanceBannerViewModel();
        public EmployeeClientUIConfigService()
        {
            Uri = new System.Uri(Settings.ClientUiConfigServiceUri);
        }

        public async Task<ClientUIConfigDTO> GetClientUIConfig()
        {
            ClientUIConfigDTO uIConfigDTO = await GetGenericData<ClientUIConfigDTO>();
            ClientUIConfigDTO clientUIConfigDTO = await _AppMaintenanceBannerViewModel.ShowApplicationMaintenanceBanner(uIConfigDTO);

            // If the banner step returns null, that null goes back to the caller and both
            // conversions are skipped.
            if (clientUIConfigDTO != null)
            {
                clientUIConfigDTO.DateFormat = App.SetStandardDateFormat(clientUIConfigDTO.DateFormat);
                clientUIConfigDTO.MenuItemDtos = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MenuItemDTO>>(clientUIConfigDTO.MenuItems);                
            }

            return clientUIConfigDTO;
        }
    }
}
