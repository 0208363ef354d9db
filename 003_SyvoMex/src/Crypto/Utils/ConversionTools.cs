using System;

namespace SyvoMex.Crypto.Utils
{
    /// <summary>
    /// Hex text to bytes and back, e.g. "0A1B" and { 0x0A, 0x1B }.
    /// </summary>
    public class ConversionTools
    {
        /// <summary>
        /// Throws on odd-length or non-hex text.
        /// </summary>
        public static byte[] ToByteArray(string hex)
        {
            if (hex.Length % 2 != 0)
            {
                throw new FormatException("Hex text must have an even length");
            }

            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public static string ByteArrayToString(byte[] bytes)
        {
            return BitConverter.ToString(bytes).Replace("-", "");
        }
    }
}
