/*
 * Declares fetching home page carousel items as a list; unlike most services here, it does not
 * extend IRestService.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
	public interface IHomePageCarouselItemsService
	{
        Task<List<HomePageCarouselDTO>> GetHomePageCarouselItems();
	}
}
