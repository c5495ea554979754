namespace VelvoRix.DTO
{
    /// <summary>
    /// A cause of a claim's expense; CollectReason means the user must type a reason for it.
    /// </summary>
    public class ExpenseCauseDTO : BaseDTO
    {
        public string Name { get; set; }
        public bool IsDefault { get; set; }
        public bool CollectReason { get; set; }
    }
}
