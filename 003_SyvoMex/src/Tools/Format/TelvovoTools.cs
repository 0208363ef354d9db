/*
 * Computes a CRC-8 of a string's bytes, as produced by ConversionTools.ToByteArray, and returns it
 * as uppercase hex without padding, so 0x0A comes back as "A". Null or empty input, or any
 * exception, gives an empty string.
 */
using SyvoMex.Crypto.Utils;
using System;

namespace SyvoMex.Tools.Format
{
    public class TelvovoTools
    {
        public static string GetCrc8Maxim(string msg)
        {
            if (string.IsNullOrEmpty(msg)) { return string.Empty; }
            try
            {

                var message = ConversionTools.ToByteArray(msg);

                // The register starts at zero and each byte is fed least significant bit first,
                // one unrolled step per bit.
                int crc = 0;
                foreach (byte b in message)
                {
                    int sum = (crc & 0x01) ^ ((b & 0x01) >> 0);
                    // When the register's low bit differs from the data bit, XOR with 0x118 and
                    // then a right shift equals shifting and then XOR with 0x8C. Either way the
                    // register stays within eight bits.
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x02) >> 1);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x04) >> 2);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x08) >> 3);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x10) >> 4);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x20) >> 5);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x40) >> 6);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                    sum = (crc & 0x01) ^ ((b & 0x80) >> 7);
                    crc = (crc ^ (sum * 0x118));
                    crc = (crc >> 1);

                }

                return crc.ToString("X");
            }
            catch (Exception) { return string.Empty; }
        }
    }
}
