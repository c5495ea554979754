namespace VelvoRix.DTO
{
    /// <summary>
    /// A plan line with its current benefit and, after a change, the previous one.
    /// </summary>
    public class LineDTO : BaseDTO
    {
        public string Name { get; set; }
        public BenefitDTO Benefit { get; set; }
        public BenefitDTO PreviousBenefit { get; set; }
        public bool IsNew { get; set; }
    }
}
