/*
 * Passes every call unchanged to an injected ICryptoService, so the app can hold one object for
 * its crypto work (App.CryptoServiceManager). The authentication service calls InitCrypto with the
 * RSA key string before decrypting stored bytes.
 */
using VelvoRix.Helpers;
using Xamarin.Forms;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Services
{
    public class CryptoServiceManager
    {
        public CryptoServiceManager(ICryptoService cryptoService)
        { 
            CryptoService = cryptoService;
        }
        /// <summary>
        /// The public setter lets the wrapped service be swapped after construction.
        /// </summary>
        public ICryptoService CryptoService { get; set; }

        public void InitCrypto(string rsaKey)
        {
            CryptoService.InitCrypto(rsaKey);
        }

        public byte[] Encrypt(string txt)
        {
            return CryptoService.Encrypt(txt);
        }

        public byte[] Decrypt(byte[] txt)
        {
            return CryptoService.Decrypt(txt);
        }

        public string GetDeepUrl(string tenantId, string userId, string employeeRecordId, string singleSignOnUrl, string culture, string[] relayParams)
        {
            return CryptoService.GetDeepUrl(tenantId, userId, employeeRecordId, singleSignOnUrl,culture, relayParams);
        }
    }
}
