/*
 * Turns short hex-style strings and status bytes into 16-byte AES-128 blocks for a lock, and turns
 * lock replies back into status codes or hex text. Every method works on a single 16-byte block
 * through the EncryptAES128 and DecryptAES128 helpers. Exceptions inside each try block are
 * swallowed, so callers get a default value instead: a zero block, 0xFF or an empty string. The
 * Aes variants use the KeyAes member instead of the key argument.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ServiceShared.Lock.Tiny
{
    public partial class TinyArmHelper
    {
        //Create a user key: 3 byte User ID into a 16 byte AES key.
        public byte[] CreateUserKey(string str, byte[] key)
        {
            byte[] cipher = new byte[16];

            try
            {
                // Any length other than 6 characters returns the untouched all-zero 16-byte block
                // without encrypting.
                if (str.Length != 6)
                {
                    return cipher;
                }

                byte[] data = StringToByteArrayFastest(str);
                EncryptAES128(data, cipher, key);
            }
            catch (Exception ex)
            {
            }
            return cipher;
        }

        //Function to check the status code received
        public byte GenerateErrorCode(object obj, byte[] key, byte[] bterand)//encoded
        {
            byte bStatus = 0xFF;
            byte[] cleartext = new byte[16];
            // The cast runs outside the try, so passing an object that is not a byte array throws
            // to the caller.
            byte[] ciperText = (byte[])obj;
            try
            {
                // A reply whose bytes 9, 14 and 15 are all zero is taken as sent unencrypted, so
                // the status is byte 14, which is always 0 here.
                if (ciperText[9] == 0 && ciperText[14] == 0 && ciperText[15] == 0)//error received
                {
                    bStatus = ciperText[14];
                }
                else
                {
                    DecryptAES128(ciperText, ref cleartext, key);
                    // Bytes 9 to 13 of the decrypted block must echo the first five bytes of
                    // bterand, so bterand needs at least five bytes. A mismatch yields 0xFE, and
                    // an exception leaves the initial 0xFF.
                    if ((cleartext[9] == bterand[0]) && (cleartext[10] == bterand[1]) && (cleartext[11] == bterand[2]) && (cleartext[12] == bterand[3]) && (cleartext[13] == bterand[4]))
                    {
                        bStatus = cleartext[15];
                    }
                    else
                        bStatus = 0xFE;
                }
            }
            catch (Exception ex)
            {
            }
            return bStatus;
        }

        public byte[] EncodeQueryRequest(string strRequest, byte[] key)
        {

            byte[] cipher = new byte[16];
            try
            {
                byte[] data = StringToByteArrayFastest(strRequest);
                EncryptAES128(data, cipher, key);
            }
            catch (Exception ex)
            {
            }
            return cipher;
        }

        //Function to decrypt the event fetched from lock and present in a human readable format
        public string DecodeQueryResponse(object obj, byte[] key)
        {
            string str = "";
            byte[] cleartext = new byte[16];
            byte[] ciperText = (byte[])obj;
            try
            {
                DecryptAES128(ciperText, ref cleartext, key);

                // Gives 32 uppercase hex digits with no separators; for example, bytes 0x0A,0x1B
                // at the start give "0A1B…". If decryption throws, the result is "".
                str = BitConverter.ToString(cleartext).Replace("-", string.Empty);
            }
            catch (Exception ex)
            {
            }
            return str;
        }

        public byte[] EnCodeDataEquation(byte param1, byte param2, byte param3 , byte param4, byte[] key)
        {

            byte[] buffer = new byte[16];
            byte[] cleartext = new byte[16];
            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
            {
                byte[] randomByte = new byte[1];
                try
                {
                    cleartext[0] = param1;
                    cleartext[1] = param2;
                    cleartext[2] = param3;
                    cleartext[3] = param4;
                    // Only bytes 4, 6 and 8 get random values. Bytes 5, 7 and 9 through 15 stay
                    // zero.
                    for (int i = 4; i < 10; i += 2)
                    {
                        r.GetBytes(randomByte);
                        // The modulo keeps each value in 0 to 0xFD; for example, 0xFE becomes 0
                        // and 0xFF becomes 1.
                        cleartext[i] = (byte)(randomByte[0] % 0xFE);
                    }

                    EncryptAES128(cleartext, buffer, key);
                }
                catch (Exception ex)
                {
                }
            }
            return buffer;
        }

        public byte[] EncodeQueryRequestAes(string strRequest, byte[] key)
        {

            byte[] cipher = new byte[16];
            try
            {
                byte[] data = StringToByteArrayFastest(strRequest);
                // Encrypts with the KeyAes member rather than the key parameter.
                EncryptAES128(data, cipher, KeyAes);
            }
            catch (Exception ex)
            {
            }
            return cipher;
        }

        //Function to decrypt the event fetched from lock and present in a human readable format
        public string DecodeQueryResponseAes(object obj, byte[] key)
        {
            string str = "";
            byte[] cleartext = new byte[16];
            byte[] ciperText = (byte[])obj;
            try
            {
                // Decrypts with KeyAes, like EncodeQueryRequestAes, so it reads blocks encoded by
                // that method.
                DecryptAES128(ciperText, ref cleartext, KeyAes);

                str = BitConverter.ToString(cleartext).Replace("-", string.Empty);
            }
            catch (Exception ex)
            {
            }
            return str;
        }
    }
}
