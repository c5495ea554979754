namespace VelvoRix.DTO
{
    /// <summary>
    /// Country reference data. It is internal, so it cannot be used outside this assembly.
    /// </summary>
    internal class CountryOverviewDTO : BaseDTO
    {
        /// <summary>
        /// Gets or sets the Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the CurrencyId
        /// </summary>
        public string CurrencyId { get; set; }

        /// <summary>
        /// Gets or sets the OwningBusinessUnitId
        /// </summary>
        public string OwningBusinessUnitId { get; set; }

        /// <summary>
        /// Gets or sets the OwningGeographicUnitId
        /// </summary>
        public string OwningGeographicUnitId { get; set; }
    }
}
