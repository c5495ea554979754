/*
 * Fetches the home page carousel items. The body is first taken as a string through
 * GetGenericData<string>, then parsed as a JSON list of HomePageCarouselDTO.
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

	public class HomePageCarouselService : RestService , IHomePageCarouselItemsService
	{
		public HomePageCarouselService()
		{
            Uri = new System.Uri(string.Format(Settings.HomeCarouselServiceUri));
		}
		public async Task<List<HomePageCarouselDTO>> GetHomePageCarouselItems()
		{
            // This empty list is replaced by the parsed result, so if JsonConvert returns null,
            // the caller gets null.
            List<HomePageCarouselDTO> lstResult = new List<HomePageCarouselDTO>();
            string strCarouselDetails = await GetGenericData<string>();
            
            lstResult = JsonConvert.DeserializeObject<List<HomePageCarouselDTO>>(strCarouselDetails);
            return lstResult;
        }
	}
}
