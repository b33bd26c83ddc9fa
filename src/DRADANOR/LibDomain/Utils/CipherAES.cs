using System;
using System.Security.Cryptography;
using System.Text;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// AES with a key in Base64 and an IV derived from that key, so the same text and key always
    /// give the same cipher text and stored secrets can be compared by ciphering again.
    /// </summary>
    public static class CipherAES
    {
        public static string EncryptAES(this string text, string keyBase64)
        {
            using var aes = Create(keyBase64);
            var data = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
            return Convert.ToBase64String(data);
        }

        public static string DecryptAES(this string text, string keyBase64)
        {
            using var aes = Create(keyBase64);
            var data = aes.DecryptCbc(Convert.FromBase64String(text), aes.IV);
            return Encoding.UTF8.GetString(data);
        }

        private static Aes Create(string keyBase64)
        {
            var aes = Aes.Create();
            aes.Key = Convert.FromBase64String(keyBase64);
            aes.IV = MD5.HashData(aes.Key);
            return aes;
        }
    }
}
