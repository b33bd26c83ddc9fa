using System;
using System.Security.Cryptography;
using System.Text;

namespace DRADANOR.LibDomain.Utils
{
    /// <summary>
    /// Keys derived from a text, so the same text always gives the same key.
    /// </summary>
    public static class CipherKEY
    {
        public static string CreateKeyBase64(string text, int size)
        {
            var key = HKDF.DeriveKey(HashAlgorithmName.SHA256, Encoding.UTF8.GetBytes(text), size);
            return Convert.ToBase64String(key);
        }
    }
}
