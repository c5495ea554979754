/*
 * Declares synchronous provisioning calls, each taking a ProvisioningLoginDTO: login, client UI
 * configuration, custom resource strings for a language and requested keys, and valid languages.
 * It does not extend IRestService.
 */
using System.Collections.Generic;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
	public interface IProvisioningService
    {
        ProvisioningLoginInformationDTO Login(ProvisioningLoginDTO loginDto);
        ProvisioningClientUIConfigurationTypeDTO GetClientUIConfiguration(ProvisioningLoginDTO loginDto);
        IList<CustomResourceStringTypeDTO> GetCustomResourceStringList(ProvisioningLoginDTO loginDto, string language, string[] listOfStrings);
        IList<UserLanguageTypeDTO> GetValidLanguages(ProvisioningLoginDTO loginDto);
    }
}
