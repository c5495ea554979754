/*
 * Declares adding and removing an authorization header and checking whether authorized.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IRestService
    {
        void AddAuthorizationHeader();
        void RemoveAuthorizationHeader();
        bool IsAuthorized();
    }
}
