/*
 * Builds the hex-text headers that WriteTag puts before payloads, and splits two-record payloads
 * at the HEADER_R_JSON marker. Every length in a header is a byte count, taken as half the hex
 * string's length, and is formatted through IntToHexString with an argument of 2 or 4. Split
 * removes the marker, and the record headers add it back.
 */
using System;
using DeviceManagerAdmin.Utils;

namespace DeviceManagerAdmin.Droid.Utils
{
    public static class Tools
    {
        private static string HEADER_ELASON_0 = "03";
        private static string HEADER_ELASON_1 = "D206";
        private static string HEADER_ELASON_2 = "03FF";
        private static string HEADER_ELASON_3 = "C2060000";
        private static string HEADER_R_ESON = "722F65736F6E";
        private static string HEADER_R_JSON = "722F6A736F6E";

        /// <summary>
        /// Builds the record header for an Elason payload given as hex text, so raw.Length / 2 is
        /// the payload length in bytes. Payloads whose outer length (payload plus 10) stays under
        /// 255 bytes get a short header with one-byte lengths; longer ones get a long header with
        /// two-byte lengths.
        /// </summary>
        public static string generateElasonHeader(string raw)
        {
            string header = string.Empty;

            // Example: 100 hex characters are 50 bytes; 60 is under 255, so the short header
            // carries 60 and 50. A 490-byte payload takes the long form with 502 and 490.
            if (raw.Length / 2 + 10 < 255)
            {
                header += HEADER_ELASON_0;
                header += (raw.Length / 2 + 10).IntToHexString(2);
                header += HEADER_ELASON_1;
                header += (raw.Length / 2).IntToHexString(2);
            }
            else
            {
                header += HEADER_ELASON_2;
                header += (raw.Length / 2 + 12).IntToHexString(4);
                header += HEADER_ELASON_3;
                header += (raw.Length / 2).IntToHexString(4);
            }

            header += HEADER_R_ESON;

            return header;
        }

        /// <summary>
        /// Always the long form. Example: a 50-byte payload (100 hex characters) gets the outer
        /// length 62 and the inner length 50.
        /// </summary>
        public static string generateBleHeader(string raw)
        {
            string header = string.Empty;

            header += HEADER_ELASON_2;
            header += (raw.Length / 2 + 12).IntToHexString(4);
            header += HEADER_ELASON_3;
            header += (raw.Length / 2).IntToHexString(4);
            header += HEADER_R_JSON;

            return header;
        }

        /// <summary>
        /// The outer length counts the whole raw plus 15, marker included, while the inner length
        /// covers only the text before the first marker. Example: 100 bytes with the marker after
        /// 40 gives 115 and 40.
        /// </summary>
        public static string generateBle1kHeader(string raw)
        {
            string header = string.Empty;
            string[] strs = raw.Split(HEADER_R_JSON);

            header += HEADER_ELASON_2;
            header += (raw.Length / 2 + 15).IntToHexString(4);
            header += "82060000";
            header += (strs[0].Length / 2).IntToHexString(4);
            header += HEADER_R_JSON;

            return header;
        }

        /// <summary>
        /// The length is that of the text between the first and second markers. strs[1] throws
        /// IndexOutOfRangeException when raw has no marker.
        /// </summary>
        public static string generateBle1kSecondHeader(string raw)
        {
            string header = string.Empty;
            string[] strs = raw.Split(HEADER_R_JSON);
            header += "5206";
            header += (strs[1].Length / 2).IntToHexString(2);
            header += HEADER_R_JSON;
            return header;
        }

        public static string getFirstRecord(string raw)
        {
            string[] strs = raw.Split(HEADER_R_JSON);
            return strs[0];
        }

        /// <summary>
        /// Anything after a second marker is dropped.
        /// </summary>
        public static string getSecondRecord(string raw)
        {
            string[] strs = raw.Split(HEADER_R_JSON);
            return strs[1];
        }

    }
}
