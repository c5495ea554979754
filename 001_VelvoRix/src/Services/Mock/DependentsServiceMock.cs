/*
 * Returns two fixed dependents after a one-millisecond delay, so the caller awaits a task that is
 * not already complete.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VelvoRix.DTO;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services.Mock
{
    /// <summary>
    /// Because it derives from RestService, construction still builds an HttpClient from
    /// Settings.ServiceBaseUri, although no request is sent.
    /// </summary>
    public class DependentsServiceMock : RestService, IEmployeeDependentsService
    {

        public async Task<List<DependentDTO>> GetDependents()
        {
            await Task.Delay(1);

            return new List<DependentDTO>
            {
                new DependentDTO{ RecordID = "test1" },
                new DependentDTO{ RecordID = "test2" },
             };
        }
    }
}
