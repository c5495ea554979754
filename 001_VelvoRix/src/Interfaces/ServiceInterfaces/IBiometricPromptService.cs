/*
 * Declares a REST service with two calls, each sending a BiometricPromptDTO, that set fingerprint
 * enablement and the fingerprint prompt.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    using System.Threading.Tasks;
    using VelvoRix.DTO;

    public interface IBiometricPromptService : IRestService
    {
        Task<SaveResultTypeDTO> SetFingerprintEnabled(BiometricPromptDTO _BiometricPromptDTORequest);
        Task<SaveResultTypeDTO> SetFingerprintPrompt(BiometricPromptDTO _BiometricPromptDTORequest);
    }
}
