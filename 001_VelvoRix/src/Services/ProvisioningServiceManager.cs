/*
 * A thin synchronous facade that forwards each provisioning call, unchanged, to an injected
 * IProvisioningService. ProvisioningService has a public setter, so the backing implementation can
 * be swapped after construction, for example for a mock. Later calls then go to the new
 * implementation.
 */
using System.Collections.Generic;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class ProvisioningServiceManager
    {
        public IProvisioningService ProvisioningService { get; set; }

        /// <summary>
        /// The argument is stored without a null check. A null here only shows up as an exception
        /// on the first forwarded call.
        /// </summary>
        public ProvisioningServiceManager(IProvisioningService provisioningService)
        {
            ProvisioningService = provisioningService;
        }

        public ProvisioningLoginInformationDTO Login(ProvisioningLoginDTO loginDto)
        {
            return ProvisioningService.Login(loginDto);
        }

        public ProvisioningClientUIConfigurationTypeDTO GeClientUiConfiguration(ProvisioningLoginDTO loginDto)
        {
            return ProvisioningService.GetClientUIConfiguration(loginDto);
        }

        public IList<CustomResourceStringTypeDTO> GetCustomResourceStringList(ProvisioningLoginDTO loginDto, string language, string[] listOfStrings)
        {
            return ProvisioningService.GetCustomResourceStringList(loginDto, language, listOfStrings);
        }

        public IList<UserLanguageTypeDTO> GetValidLanguages(ProvisioningLoginDTO loginDto)
        {
            return ProvisioningService.GetValidLanguages(loginDto);
        }
    }
}
