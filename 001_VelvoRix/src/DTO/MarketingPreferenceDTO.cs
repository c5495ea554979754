/*
 * Links an employee record ID to an IsCompleted flag on top of BaseDTO.
 */
namespace VelvoRix.DTO
{
    public class MarketingPreferenceDTO : BaseDTO
    {
        public string Employee_RecordID { get; set; }
        public bool IsCompleted { get; set; }
    }
}
