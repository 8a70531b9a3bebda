/*
 * Encrypts and decrypts strings with Triple DES in ECB mode with PKCS7 padding under one fixed
 * key. Text is handled as UTF-8 and ciphertext as Base64. Decrypt reverses Encrypt only because
 * both build the provider with identical key, mode and padding.
 */
namespace Dalnoro.Common
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    public static class TripleDes
    {
        private const string Key = "REPLACE-WITH-24CHAR-KEY!";

        public static string Encrypt(string toEncrypt)
        {
            if (toEncrypt.IsNullOrWhiteSpaceTrim())
            {
                // Null or blank input produces null rather than ciphertext.
                return null;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(toEncrypt);
            byte[] key = Encoding.UTF8.GetBytes(Key);
            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            // Triple DES accepts only 16- or 24-byte keys, so a constant whose UTF-8 bytes have
            // another length makes this setter throw.
            provider.Key = key;
            provider.Mode = CipherMode.ECB;
            provider.Padding = PaddingMode.PKCS7;
            byte[] buffer = provider.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length);
            return Convert.ToBase64String(buffer, 0, buffer.Length);
        }

        public static string Decrypt(string toDecrypt)
        {
            try
            {
                byte[] inputBuffer = Convert.FromBase64String(toDecrypt);
                byte[] key = Encoding.UTF8.GetBytes(Key);
                TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
                provider.Key = key;
                provider.Mode = CipherMode.ECB;
                provider.Padding = PaddingMode.PKCS7;
                byte[] bytes = provider.CreateDecryptor().TransformFinalBlock(inputBuffer, 0, inputBuffer.Length);
                return Encoding.UTF8.GetString(bytes);
            }
            catch (Exception exception)
            {
                // Any failure, such as null or malformed Base64 or bad padding, is returned as the
                // exception message joined to the input with "##" instead of being thrown.
                return exception.Message + "##" + toDecrypt;
            }
        }

        public static string GenerateKey()
        {
            // Eighteen bytes encode to exactly 24 Base64 characters with no padding (18 / 3 × 4 =
            // 24), which gives a 24-byte key once read as UTF-8.
            byte[] keyBytes = new byte[18];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(keyBytes);
            }
            return Convert.ToBase64String(keyBytes);
        }
    }
}
