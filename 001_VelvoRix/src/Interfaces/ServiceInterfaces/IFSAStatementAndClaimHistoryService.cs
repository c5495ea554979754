/*
 * Declares fetching the FSA statement and claim history as a list, without IRestService's
 * authorization members.
 */
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface IFSAStatementAndClaimHistoryService
    {
        Task<System.Collections.Generic.List<FSAStatementAndClaimHistoryDTO>> GetFSAStatementAndClaimHistory();

    }
}
