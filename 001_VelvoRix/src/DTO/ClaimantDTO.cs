namespace VelvoRix.DTO
{
    /// <summary>
    /// A person a claim can be made for, with the balance left for them.
    /// </summary>
    public class ClaimantDTO : BaseDTO
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public double LimitBalance { get; set; }
    }
}
