namespace VelvoRix.DTO
{
    /// <summary>
    /// The translated texts of the maintenance banner, named after their localization keys.
    /// </summary>
    public class AppMaintenanceBannerDTO
    {
        public string VelvoRix_MaintenanceBanner_Header { get; set; }
        public string VelvoRix_MaintenanceBanner_Body { get; set; }
        public string VelvoRix_Common_Ok { get; set; }
    }
}
