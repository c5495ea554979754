using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using VelvoRix.Interfaces.ServiceInterfaces;

namespace VelvoRix.Android
{
    /// <summary>
    /// AES with a key and IV derived from the key text, so the same text always encrypts to the
    /// same bytes. Ciphertext is handed out as the ASCII of its base64, which survives the UTF-8
    /// round trips the callers make when they store it as a string.
    /// </summary>
    public class CryptoService : ICryptoService
    {
        private byte[] _key;
        private byte[] _iv;

        public void InitCrypto(string rsaKey)
        {
            using (var sha = SHA256.Create())
            {
                _key = sha.ComputeHash(Encoding.UTF8.GetBytes(rsaKey));
            }
            _iv = _key.Take(16).ToArray();
        }

        public byte[] Encrypt(string txt)
        {
            var cipher = Transform(Encoding.UTF8.GetBytes(txt), true);
            return Encoding.ASCII.GetBytes(Convert.ToBase64String(cipher));
        }

        /// <summary>
        /// Takes the bytes Encrypt returned and gives back the UTF-8 bytes of the original text.
        /// </summary>
        public byte[] Decrypt(byte[] txt)
        {
            return Transform(Convert.FromBase64String(Encoding.ASCII.GetString(txt)), false);
        }

        /// <summary>
        /// The identity part (tenant, user, employee) is encrypted and escaped; the relay
        /// parameters name the portal page to open after the sign-on.
        /// </summary>
        public string GetDeepUrl(string tenantId, string userId, string employeeRecordId, string singleSignOnUrl, string culture, string[] relayParams)
        {
            var identity = Encoding.ASCII.GetString(Encrypt(string.Join("|", tenantId, userId, employeeRecordId)));
            return singleSignOnUrl + (singleSignOnUrl.Contains("?") ? "&" : "?")
                + "token=" + Uri.EscapeDataString(identity)
                + "&culture=" + culture
                + "&RelayState=" + Uri.EscapeDataString(string.Join("|", relayParams));
        }

        private byte[] Transform(byte[] data, bool encrypt)
        {
            using (var aes = Aes.Create())
            using (var transform = encrypt ? aes.CreateEncryptor(_key, _iv) : aes.CreateDecryptor(_key, _iv))
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
