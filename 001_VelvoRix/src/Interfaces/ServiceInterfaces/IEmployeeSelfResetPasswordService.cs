/*
 * Declares a REST service that sets a new password and returns the save result.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IEmployeeSelfResetPasswordService : IRestService
    {
        Task<SaveObjectResultDTO> SelfResetPassword(string newPassword);
    }
}
