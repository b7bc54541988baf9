// Stand-in for the maker's AES library (authAES): encrypts and decrypts text under the stand-in's
// own default key; an encrypted text is Base64 of a random 16-byte IV followed by the AES-CBC
// cipher text of the UTF-8 text.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace authAES
{
    public static class AESCryptography
    {
        /// <summary>The stand-in's default key: SHA-256 of its own name, 256 bits.</summary>
        private static readonly byte[] DefaultKey = SHA256.HashData(Encoding.UTF8.GetBytes("authAES stand-in default key"));

        /// <summary>The text a stored value holds; a value not encrypted under the default key throws.</summary>
        public static string AESDecryptWithDefKey(string encrypted)
        {
            byte[] data = Convert.FromBase64String(encrypted);
            using (Aes aes = Aes.Create())
            {
                aes.Key = DefaultKey;
                return Encoding.UTF8.GetString(aes.DecryptCbc(data.Skip(16).ToArray(), data.Take(16).ToArray()));
            }
        }

        /// <summary>The text as the host stores it, e.g. a PIN the user typed.</summary>
        public static string AESEncryptWithDefKey(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = DefaultKey;
                aes.GenerateIV();
                return Convert.ToBase64String(aes.IV.Concat(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV)).ToArray());
            }
        }
    }
}
