using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RalreTra.Common.Helper
{
    /// <summary>
    /// Password hash for the users, and AES for the database password in the config file. The key is derived from the shared secret
    /// (a fixed one when null); the random IV stands before the cipher text, all Base64.
    /// </summary>
    public static class Cryptography
    {
        private const string _defaultSecret = "RalreTra.Common.NorviDorDb";
        private static readonly byte[] _salt = Encoding.ASCII.GetBytes("NorviDorDbSalt");

        private static Aes CreateAes(string sharedSecret)
        {
            var aes = Aes.Create();
            using (var keyBytes = new Rfc2898DeriveBytes(sharedSecret ?? _defaultSecret, _salt, 1000))
            {
                aes.Key = keyBytes.GetBytes(aes.KeySize / 8);
            }
            return aes;
        }

        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using (var aes = CreateAes(sharedSecret))
            using (var ms = new MemoryStream())
            {
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
                    cs.Write(plain, 0, plain.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        /// <summary>
        /// One-way hash of a user password (SHA-256, Base64), as the client sends a new password.
        /// </summary>
        public static string CreateHash(string password)
        {
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)));
            }
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (var aes = CreateAes(sharedSecret))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (var cs = new CryptoStream(new MemoryStream(data, iv.Length, data.Length - iv.Length), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cs, Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
