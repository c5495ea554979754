/*
 * Requests resource strings by key, with a flag for date formatting by role.
 */
namespace VelvoRix.DTO
{
    public class CustomResourceStringRequestDTO
    {
        public string[] Keys { get; set; }
        public bool EnableDateFormatByRole { get; set; }
    }
}
