/*
 * Wraps System.Security.Cryptography.Aes. Encrypt hands out the IV it used through its out
 * parameter, and Decrypt must be given that same IV together with the same key.
 */
using System.Security.Cryptography;

namespace SyvoMex.Crypto
{
    /// <summary>
    /// AES (CBC, PKCS7) encryption with a caller's key; each encryption draws a new IV.
    /// </summary>
    public class AESKeys
    {
        public static byte[] Encrypt(byte[] data, byte[] key, out byte[] iv)
        {
            using (Aes aes = Aes.Create())
            {
                // The key must be 16, 24 or 32 bytes long; setting any other length throws.
                aes.Key = key;
                // Aes.Create has already generated a random IV, and it is read here.
                iv = aes.IV;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    return encryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }

        public static byte[] Decrypt(byte[] data, byte[] key, byte[] iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return decryptor.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
