/*
 * Carries five strings for an identity check; nothing here parses DOB or applies DateFormat.
 */
namespace VelvoRix.DTO
{
    public class ConfirmIdentityDTO
    {
        public string UserName { get; set; }
        public string PIN { get; set; }
        public string DOB { get; set; }
        public string EmployeeNumber { get; set; }
        public string DateFormat { get; set; }
    }
}
