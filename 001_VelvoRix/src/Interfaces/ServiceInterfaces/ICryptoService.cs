/*
 * Declares initialising with an RSA key, encrypting text to bytes, decrypting bytes, and building
 * a deep URL from tenant, user, record, sign-on URL, culture and relay parameters.
 */
namespace VelvoRix.Interfaces.ServiceInterfaces
{
    public interface ICryptoService
    {
        void InitCrypto(string rsaKey);
        byte[] Encrypt(string txt);
        byte[] Decrypt(byte[] txt);
        string GetDeepUrl(
            string tenantId,
            string userId,
            string employeeRecordId,
            string singleSignOnUrl,
            string culture,
            string[] relayParams);
    }
}
