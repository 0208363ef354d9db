/*
 * Holds string constants that serve as keys, grouped under NFC and BLE comments, with each value
 * spelled exactly like its constant name.
 */
namespace DeviceManagerAdmin
{
    public class MessengerKeys
    {
        //NFC
        public const string READING_TAG = "READING_TAG";
        public const string FAIL_TAG = "FAIL_TAG";
        public const string DETECTED_TAG = "DETECTED_TAG";
        public const string NEW_INTENT = "NEW_INTENT";
        public const string WRITE_TAG = "WRITE_TAG";
        public const string CLEAR_TAG = "CLEAR_TAG";
        public const string CANCEL_WRITE = "CANCEL_WRITE";
        public const string WRITING_TAG = "WRITING_TAG";
        public const string WRITE_OK = "WRITE_OK";

        //BLE
        public const string NEW_TAG_BLE = "NEW_TAG_BLE";
        public const string CONNECT_BLE = "CONNECT_BLE";
        public const string DISCONNECT_BLE = "DISCONNECT_BLE";

        /// <summary>
        /// Sits outside both groups; because every value equals its name, keys stay distinct as
        /// long as names do.
        /// </summary>
        public const string GET_DATA = "GET_DATA";
    }
}
