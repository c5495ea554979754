namespace VelvoRix.DTO
{
    /// <summary>
    /// A single claim as returned by the claim endpoint; the app reads none of its fields.
    /// </summary>
    public class ClaimDTO : BaseDTO
    {
    }
}
