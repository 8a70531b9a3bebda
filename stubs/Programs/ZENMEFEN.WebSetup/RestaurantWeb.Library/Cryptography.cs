// Stand-in for the outside library's Cryptography helper (not served here): AES over a key
// derived from the given pass phrase, text in Base64. It reads back what it writes; it holds
// no key and reads no file made by the original library.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RestaurantWeb.Library
{
    public static class Cryptography
    {
        private static readonly byte[] Salt = Encoding.ASCII.GetBytes("Cryptography.Aes");

        public static string EncryptStringAes(string plainText, string sharedSecret)
        {
            if (string.IsNullOrEmpty(plainText))
                throw new ArgumentNullException(nameof(plainText));
            using (var aes = CreateAes(sharedSecret))
            using (var output = new MemoryStream())
            {
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(plainText);
                    cryptoStream.Write(bytes, 0, bytes.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public static string DecryptStringAes(string cipherText, string sharedSecret)
        {
            if (string.IsNullOrEmpty(cipherText))
                throw new ArgumentNullException(nameof(cipherText));
            var bytes = Convert.FromBase64String(cipherText);
            using (var aes = CreateAes(sharedSecret))
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(bytes, iv, iv.Length);
                aes.IV = iv;
                using (var input = new MemoryStream(bytes, iv.Length, bytes.Length - iv.Length))
                using (var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(cryptoStream, Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes(string sharedSecret)
        {
            if (string.IsNullOrEmpty(sharedSecret))
                throw new ArgumentNullException(nameof(sharedSecret));
            var aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(sharedSecret, Salt))
                aes.Key = key.GetBytes(aes.KeySize / 8);
            return aes;
        }
    }
}
