/*
 * Fetches the FSA statement and claim history list with one GET.
 * ClaimsService.GetFSAStatementAndClaimHistory requests the same address.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{

    public class FSAStatementAndClaimHistoryService : RestService, IFSAStatementAndClaimHistoryService
    {

        public FSAStatementAndClaimHistoryService()
        {
            // Any {0} in the setting becomes an empty string, the same as in ClaimsService.
            Uri = new System.Uri(string.Format(Settings.FSAStatementAndClaimHistoryServiceUri, string.Empty));
        }

        public async Task<List<FSAStatementAndClaimHistoryDTO>> GetFSAStatementAndClaimHistory()
        {

            return await GetGenericData<List<FSAStatementAndClaimHistoryDTO>>();
        }
    }
}
