namespace VelvoRix.DTO
{
    /// <summary>
    /// FingerprintPrompt: 1 = yes, 0 = no, 2 = remind later (Constants.BiometricPromptStatus).
    /// </summary>
    public class BiometricPromptDTO
    {
        public bool FingerprintEnabled { get; set; }
        public int FingerprintPrompt { get; set; }
    }
}
