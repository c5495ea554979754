/*
 * Declares the future benefits matrix service, which adds no members and whose constructor sets no
 * Uri.
 */
using System.Net.Http;
using VelvoRix.DTO;
using VelvoRix.Helpers;
using Newtonsoft.Json;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class EmployeeFutureBenefitsMatrixService : RestService, IEmployeeFutureBenefitsMatrixService
    {
        public EmployeeFutureBenefitsMatrixService()
        {
        }
    }
}
