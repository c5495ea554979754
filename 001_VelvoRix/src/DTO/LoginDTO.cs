/*
 * Bundles username, password, PIN, grant type, client ID and client secret into one login object.
 */
namespace VelvoRix.DTO
{
    public class LoginDTO
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string GrantType { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        public string Pin { get; set; }
    }
}
