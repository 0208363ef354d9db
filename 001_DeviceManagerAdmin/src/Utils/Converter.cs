using System;
using System.Collections.Generic;
using System.Text;
using SyvoMex.Crypto.Utils;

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
            return ConversionTools.ByteArrayToString(Encoding.UTF8.GetBytes(text ?? string.Empty));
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
            return ConversionTools.ToByteArray(hex);
        }
    }
}
