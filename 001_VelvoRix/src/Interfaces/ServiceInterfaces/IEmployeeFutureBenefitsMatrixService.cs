namespace VelvoRix.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// The benefits matrix for a future enrolment; it declares nothing beyond IRestService yet.
    /// </summary>
    public interface IEmployeeFutureBenefitsMatrixService : IRestService
    {
    }
}
