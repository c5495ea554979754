namespace VelvoRix.Localization
{
    /// <summary>
    /// Result codes of a password reset (ResetPasswordResultDTO.ResultCode); the same values as
    /// Constants.WrongSecurityAnswersResponseCode.
    /// </summary>
    public enum AuthenticationStatus
    {
        InvalidSecurityQA = 905,
        MaximumPasswordAttemptReached = 907,
        AccountLockedOnMaxAttempts = 908
    }
}
