using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceManagerAdmin.Utils
{
    /// <summary>
    /// Conversions between the tag's text, hex and byte forms.
    /// </summary>
    public static class Converter
    {
        public static int toInt(bool value)
        {
            return value ? 1 : 0;
        }

        /// <summary>
        /// UTF-8 text to upper-case hex, two characters a byte: "{}" gives "7B7D".
        /// </summary>
        public static string ToHex(string text)
        {
            return BitConverter.ToString(Encoding.UTF8.GetBytes(text ?? string.Empty)).Replace("-", "");
        }

        /// <summary>
        /// Cuts the text in parts of partLength characters; the last part may be shorter.
        /// </summary>
        public static IEnumerable<string> SplitInParts(string text, int partLength)
        {
            for (int i = 0; i < text.Length; i += partLength)
            {
                yield return text.Substring(i, Math.Min(partLength, text.Length - i));
            }
        }

        public static byte[] StringToByteArray(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
