/*
 * Fetches the marital statuses with a GET to an address set once in the constructor, and turns the
 * JSON body into a list of DTOs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class MaritalStatusesService : RestService, IMaritalStatusesServices
    {
        public MaritalStatusesService() : base()
        {
            Uri = new Uri(Settings.MaritalStatusesServiceUri);
        }

        public async Task<List<MaritalStatusesDTO>> GetMaritalStatuses()
        {
            // Yields null when the call ends with a non-success status, because GetGenericData
            // then returns default.
            return await GetGenericData<List<MaritalStatusesDTO>>();
        }
    }
}
