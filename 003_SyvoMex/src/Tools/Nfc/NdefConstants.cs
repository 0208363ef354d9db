/*
 * Shared NDEF values: the eight type-name-format codes for a record header's low three bits,
 * framing bytes, record type strings and a buffer size.
 */
namespace SyvoMex.Tools.Nfc
{
    class NdefConstants
    {
        public static readonly int MAX_BASE_MESSAGE_BUFFER = 8096;

        /// <summary>
        /// These equal NDEF's TNF codes and fit the three bits that NDefHeaderFormatter.setTNF
        /// keeps.
        /// </summary>
        public static readonly int TNF_EMPTY = 0;
        public static readonly int TNF_WELL_KNOWN = 1;
        public static readonly int TNF_MIME = 2;
        public static readonly int TNF_URI = 3;
        public static readonly int TNF_EXTERNAL = 4;
        public static readonly int TNF_UNKNOWN = 5;
        public static readonly int TNF_UNCHANGED = 6;
        public static readonly int TNF_RFU = 7;

        public static readonly byte START_ID_VALUE = 0x04;

        /// <summary>
        /// In NFC Forum tag memory, 0x03 tags an NDEF message TLV and 0xFE is the terminator TLV.
        /// </summary>
        public static readonly byte START_NDEF_FRAME = 0x03;
        public static readonly byte STOP_NDEF_FRAME = 0xFE;

        public static readonly string STR_APP_KEY = "r/json";
        public static readonly string STR_APP_KEY_ELASON = "r/eson";

    }
}
