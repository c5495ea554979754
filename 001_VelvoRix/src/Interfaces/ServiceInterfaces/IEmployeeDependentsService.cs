/*
 * Declares a REST service that returns the employee's dependents as a list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
	public interface IEmployeeDependentsService : IRestService
	{
        Task<List<DependentDTO>> GetDependents();
	}
}
