namespace VelvoRix.ViewModels.Benefits
{
    /// <summary>
    /// One slice of a benefit's cost chart.
    /// </summary>
    public class BenefitsChartItem
    {
        public string ItemName { get; set; }

        public double ItemValue { get; set; }
    }
}
