namespace VelvoRix.DTO
{
    /// <summary>
    /// PasswordStrengthOptions is the password regex, e.g. ^.{8,64}$; the minimum length is read
    /// from between its first '{' and ','.
    /// </summary>
    public class ClientSecuritySettingsDTO
    {
        public string PasswordStrengthOptions { get; set; }
    }
}
