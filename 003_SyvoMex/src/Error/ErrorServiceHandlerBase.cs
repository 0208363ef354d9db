/*
 * Defines the numeric error and warning codes used across the program, their English message
 * texts, and a lookup that turns a code into its message. Codes are grouped into numeric ranges:
 * general errors from 0, then blocks from 101, 201, 301, 401, 501, 601, 700 and upward in steps of
 * a hundred. getErrorMessage compares the incoming code against each code field in turn, plus
 * several same-named fields on ErrorServiceHandlerClient, and returns the text of the first match.
 * A code with no branch falls through to a generic unknown-error sentence, and success maps to an
 * empty string. All state is static and read-only, so callers need no instance and no setup order.
 */
using System.Text.Json;

namespace SyvoMex.Error
{
    /// <summary>
    /// Holds only static members, so callers use it as
    /// ErrorServiceHandlerBase.getErrorMessage(code) or read a code field directly; it is never
    /// instantiated in the shown code. The code fields are static readonly rather than const, so
    /// they are read at run time and cannot appear as case labels in a switch; getErrorMessage
    /// therefore tests them one by one with if statements. Each code value must stay unique across
    /// the class, because the lookup returns on the first equal comparison and a second field
    /// holding the same number would never reach its own message.
    /// </summary>
    public class ErrorServiceHandlerBase
    {
        /// <summary>
        /// Zero is the success code; getErrorMessage checks it before any other code and returns
        /// string.Empty for it, so a caller can test the returned message for emptiness to tell
        /// success from failure.
        /// </summary>
        public static readonly uint ERR_OK = 0;
        /// <summary>
        /// Generic failure code 1 has no branch in getErrorMessage, so getErrorMessage(1) passes
        /// every test and returns the unknown-error sentence held in STR_UNKNOWN_ERROR.
        /// </summary>
        public static readonly uint ERR_KO = 1;
        /// <summary>
        /// Maps to STR_EXCEPTION_CATCH; getErrorMessage also returns that same text when the value
        /// equals ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION.
        /// </summary>
        public static readonly uint ERR_UNHANDLED_EXCEPTION = 2;
        /// <summary>
        /// Host address and port codes 3 and 4 map to the host-address and host-port texts, and
        /// each also has a twin check against the field of the same name on
        /// ErrorServiceHandlerClient.
        /// </summary>
        public static readonly uint ERR_INVALID_HOST_ADDRESS = 3;
        public static readonly uint ERR_INVALID_PORT_VALUE = 4;
        /// <summary>
        /// Code 5 is answered with STR_INVALID_HOST_CREDENTIALS, whose text reads simply "Invalid
        /// credentials".
        /// </summary>
        public static readonly uint ERR_INVALID_CREDENTIAL = 5;
        /// <summary>
        /// Code 6 returns STR_INVALID_OBJECT; for example getErrorMessage(6) yields "Invalid input
        /// object".
        /// </summary>
        public static readonly uint ERR_INVALID_OBJECT = 6;
        /// <summary>
        /// Login and certificate codes 7 and 8 each map to one text and are also matched through
        /// the ErrorServiceHandlerClient field of the same name, giving both sources one shared
        /// message.
        /// </summary>
        public static readonly uint ERR_INVALID_LOGIN = 7;
        public static readonly uint ERR_INVALID_CERTIFICATE = 8;
        /// <summary>
        /// Code 9 covers a null or non-valid client request, and code 10 a session id and client id
        /// pair that does not match a logged-in user, per their message texts.
        /// </summary>
        public static readonly uint ERR_INVALID_CLIENT_REQUEST = 9;
        public static readonly uint ERR_INVALID_WRONG_SESSION_INFORMATION = 10;
        /// <summary>
        /// Codes 11 to 14 belong to user management: add, remove, and two update failures. Each has
        /// its own text, and the two update texts differ, one naming missing rights or failed
        /// authentication and the other only a missing user.
        /// </summary>
        public static readonly uint ERR_CANNOT_ADD_USER = 11;
        public static readonly uint ERR_CANNOT_REMOVE_USER = 12;
        public static readonly uint ERR_CANNOT_UPDATE_USER_REMOVE = 13;
        public static readonly uint ERR_CANNOT_UPDATE_USER_ADD = 14;
        /// <summary>
        /// Password code 15 is matched both here and through
        /// ErrorServiceHandlerClient.ERR_INVALID_PASSWORD, returning STR_INVALID_PASSWORD either
        /// way.
        /// </summary>
        public static readonly uint ERR_INVALID_PASSWORD = 15;
        /// <summary>
        /// Codes 16 and 17 cover calling a function without being logged in and logging out twice;
        /// each maps to its own text.
        /// </summary>
        public static readonly uint ERR_LOGIN_IS_REQUIRED = 16;
        public static readonly uint ERR_ALREADY_LOGOUT = 17;
        /// <summary>
        /// Codes 18 to 21 separate an invalid request object from invalid request, client and
        /// session ids, so a caller can say which identifier was rejected.
        /// </summary>
        public static readonly uint ERR_INVALID_REQUEST_OBJECT = 18;
        public static readonly uint ERR_INVALID_CLIENT_ID = 19;
        public static readonly uint ERR_INVALID_REQUEST_ID = 20;
        public static readonly uint ERR_INVALID_SESSION_ID = 21;
        /// <summary>
        /// Code 22 returns the short "Invalid user" text; the Bluetooth block has its own
        /// invalid-user code 105 with a longer message.
        /// </summary>
        public static readonly uint ERR_INVALID_USER = 22;
        /// <summary>
        /// Code 23 maps to STR_CLIENT_NOT_CONNECTED and is also matched through
        /// ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED.
        /// </summary>
        public static readonly uint ERR_CLIENT_NOT_CONNECTED = 23;
        /// <summary>
        /// Code 24 has no branch in getErrorMessage, so it yields the unknown-error sentence; the
        /// Bluetooth code 104 carries a message about an undefined authentication interface.
        /// </summary>
        public static readonly uint ERR_AUTHENTICATION_INTERFACE_NOT_DEFINED = 24;
        /// <summary>
        /// Code 25 maps to the streaming-thread text and is matched a second time through the
        /// ErrorServiceHandlerClient field of the same name.
        /// </summary>
        public static readonly uint ERR_STREAMING_THREAD_ALREADY_STARTED = 25;
        /// <summary>
        /// Codes 26 to 31 cover client IP, licence and feature checks, and licence instance limits.
        /// The two instance-limit codes are also matched through ErrorServiceHandlerClient.
        /// </summary>
        public static readonly uint ERR_INVALID_CLIENT_IP = 26;
        public static readonly uint ERR_INVALID_LICENCE = 27;
        public static readonly uint ERR_INVALID_FEATURE = 28;
        public static readonly uint ERR_LICENCE_STORE_UNINITIALIZED = 29;
        public static readonly uint ERR_LICENCE_MAX_INSTANCE_REACHED = 30;
        public static readonly uint ERR_LICENCE_MIN_INSTANCE_REACHED = 31;
        /// <summary>
        /// Timeout code 32 is matched both here and through ErrorServiceHandlerClient.ERR_TIME_OUT;
        /// codes 33 to 35 cover IO exceptions, a gRPC connect timeout and failed deserialization,
        /// each with a single branch.
        /// </summary>
        public static readonly uint ERR_TIME_OUT = 32;
        public static readonly uint ERR_IO_EXCEPTION = 33;
        public static readonly uint ERR_GRPC_CONNECT_ERROR_TIMEOUT = 34;
        public static readonly uint ERR_DESERIALIZATION_FAILED = 35;

        /// <summary>
        /// Bluetooth codes run from 101 to 134. Code 101 itself has no branch in getErrorMessage,
        /// so getErrorMessage(101) returns the unknown-error sentence like code 1 does.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_KO = 101;
        /// <summary>
        /// Codes 102 and 103 pair a release of a connector that is not initialized with a second
        /// initialization of one that already is.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_INTERFACE_NON_INIT = 102;
        public static readonly uint ERR_BLUETOOTH_INTERFACE_ALREADY_INIT = 103;
        public static readonly uint ERR_BLUETOOTH_INTERFACE_AUTHENTICATION_NOT_DEFINED = 104;
        /// <summary>
        /// Codes 105 and 106 are the Bluetooth-specific invalid-user and wrong-session-id errors,
        /// separate from the general codes 22 and 21.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_INVALID_USER = 105;
        public static readonly uint ERR_BLUETOOTH_WRONG_SESSION_ID = 106;
        /// <summary>
        /// Codes 107 to 112 describe scanner start and stop failures and the service states that
        /// forbid them, such as starting the scanner while connecting or stopping it while
        /// connected.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_START_SCANNER_FAILED = 107;
        public static readonly uint ERR_BLUETOOTH_STOP_SCANNER_FAILED = 108;
        public static readonly uint ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING = 109;
        public static readonly uint ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED = 110;
        public static readonly uint ERR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE = 111;
        public static readonly uint ERR_BLUETOOTH_CANNOT_STOP_IN_CONNECTED_MODE = 112;
        /// <summary>
        /// Code 113 (an empty command passed to a connection function) and code 121 (an empty
        /// command) both concern empty commands but have different codes and different texts. Code
        /// 120 separately reports a null command object.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_EMPTY_COMMAND = 113;
        /// <summary>
        /// Code 114 is returned for an empty MAC address; its text field is named
        /// STR_BLUETOOTH_EMPTY_MACADDRESS, without the underscore the code name has.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_EMPTY_MAC_ADDRESS = 114;
        /// <summary>
        /// Codes 115 to 117 report connect, send and disconnect failures against a device; code 118
        /// reports initialization failure and is tested among the general codes in getErrorMessage,
        /// which is harmless because the values are unique.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_CONNECT_DEVICE_FAILED = 115;
        public static readonly uint ERR_BLUETOOTH_SEND_CMD_DEVICE_FAILED = 116;
        public static readonly uint ERR_BLUETOOTH_DISCONNECT_DEVICE_FAILED = 117;
        public static readonly uint ERR_BLUETOOTH_INITIALIZATION_FAILED = 118;
        /// <summary>
        /// Code 119 means no connection exists, so no command can be sent, per its text.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_NO_CONNECTION_ESTABLISHED = 119;
        public static readonly uint ERR_BLUETOOTH_INVALID_COMMAND_OBJECT = 120;
        public static readonly uint ERR_BLUETOOTH_COMMAND_EMPTY = 121;
        /// <summary>
        /// Codes 122 to 124 encode a three-way exclusion between scanning, streaming and
        /// connecting. Scanning cannot start while streaming, and streaming cannot start while
        /// connecting or scanning.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING = 122;
        public static readonly uint ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING = 123;
        public static readonly uint ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING = 124;
        /// <summary>
        /// Code 125 is returned when a stop is asked for while not streaming; code 126 is the
        /// scanning counterpart, and code 127 reports a service state the code did not expect.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_STREAMING_NOT_STARTED = 125;
        public static readonly uint ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY = 126;
        public static readonly uint ERR_BLUETOOTH_UNKNOWN_SERVICE_STATE = 127;
        /// <summary>
        /// Codes 128 to 134 cover a target MAC that was not found, a send failure caused by
        /// uninitialized objects, missing UART service, GATT services and TX or RX characteristics,
        /// and a request with no command.
        /// </summary>
        public static readonly uint ERR_BLUETOOTH_CONNECT_MAC_NOT_FOUND = 128;
        public static readonly uint ERR_BLUETOOTH_SEND_COMMAND_ERROR = 129;
        public static readonly uint ERR_BLUETOOTH_NO_NORDIC_SERVICE = 130;
        public static readonly uint ERR_BLUETOOTH_NO_NORDIC_GATT_SERVICES = 131;
        public static readonly uint ERR_BLUETOOTH_NO_NORDIC_TX_CHAR = 132;
        public static readonly uint ERR_BLUETOOTH_NO_NORDIC_RX_CHAR = 133;
        public static readonly uint ERR_BLUETOOTH_NO_COMMANDS_DESC = 134;

        /// <summary>
        /// The 201 block covers the BlueZ adapter: 201 when creating the adapter yields null, and
        /// 202 when it is used before initialization has returned success.
        /// </summary>
        public static readonly uint ERR_BLUEZ_WRONG_ADAPTER = 201;
        public static readonly uint ERR_BLUEZ_ADAPTER_NOT_INITIALIZED = 202;
        /// <summary>
        /// OTAP codes run from 301 to 318. Their message fields use the prefix STR_BLUETOOTH_OTAP_
        /// for the first eight and STR_BLUEOTAP_ for the rest, so code and text are paired by the
        /// branches in getErrorMessage, not by matching names.
        /// </summary>
        public static readonly uint ERR_BLUEOTAP_WRONG_CONFIG_BUFFER = 301;
        public static readonly uint ERR_BLUEOTAP_WRONG_MAC_ADDRESS = 302;
        /// <summary>
        /// Code 303 has its own "coming soon" text; the general warning code 401 covers the same
        /// idea with a different sentence and sits in the warning range.
        /// </summary>
        public static readonly uint ERR_BLUEOTAP_NOT_YET_IMPLEMENTED = 303;
        /// <summary>
        /// Codes 304 to 308 each single out one configuration field: the hostnames and ports of two
        /// services and the COM port. Code 309 rejects the configuration object as a whole.
        /// </summary>
        public static readonly uint ERR_BLUEOTAP_CONFIG_INVALID_BLUE_HOSTNAME = 304;
        public static readonly uint ERR_BLUEOTAP_CONFIG_INVALID_AUTH_HOSTNAME = 305;
        public static readonly uint ERR_BLUEOTAP_CONFIG_INVALID_BLUE_PORT = 306;
        public static readonly uint ERR_BLUEOTAP_CONFIG_INVALID_AUTH_PORT = 307;
        public static readonly uint ERR_BLUEOTAP_CONFIG_INVALID_COM_PORT = 308;
        public static readonly uint ERR_BLUEOTAP_INVALID_CONFIGURATION_OBJECT = 309;
        public static readonly uint ERR_BLUEOTAP_WRONG_PORT_COM = 310;
        /// <summary>
        /// Codes 311 to 315 cover a bad OTAP file, a process error, a failed OTAP, an exception and
        /// an unknown error. They are distinct values even where the meanings overlap, so each gets
        /// its own text.
        /// </summary>
        public static readonly uint ERR_BLUEOTAP_WRONG_OTAP_FILE = 311;
        public static readonly uint ERR_BLUEOTAP_IN_PROCESS = 312;
        public static readonly uint ERR_BLUEOTAP_FAILED = 313;
        public static readonly uint ERR_BLUEOTAP_EXCEPTION = 314;
        public static readonly uint ERR_BLUEOTAP_ERR_UNKNOWN = 315;
        /// <summary>
        /// Code 316 reports the Bluetooth base service offline, 317 a wrong tag password, and 318 a
        /// service already busy with another operation.
        /// </summary>
        public static readonly uint ERR_BLUEOTAP_BLUE_BASE_MS_OFFLINE = 316;
        public static readonly uint ERR_BLUEOTAP_TAG_PASSWORD = 317;
        public static readonly uint ERR_BLUEOTAP_ERR_SERVICE_STATE_BUSY = 318;

        /// <summary>
        /// The 401 range holds warnings rather than errors. getErrorMessage treats them like any
        /// other code and returns their text, so whether a code is fatal is left to the caller.
        /// </summary>
        public static readonly uint WARNING_NOT_YET_IMPLEMENTED = 401;
        public static readonly uint WARNING_NOT_AVAILABLE_FOR_THIS_VERSION = 402;

        /// <summary>
        /// The 501 range belongs to the Bluetooth master. Warning and error codes share it, told
        /// apart only by the WARNING_ or ERR_ prefix on the field name; the numbers give no such
        /// hint.
        /// </summary>
        public static readonly uint ERR_BLUEMASTER_ADD_BLE_BASE_FAILED = 501;
        public static readonly uint ERR_BLUEMASTER_REMOVE_BLE_BASE_FAILED = 502;
        /// <summary>
        /// Code 503 rejects the list of target services given to a master scan start; codes 504 and
        /// 509 reject start and stop requests made in the wrong mode.
        /// </summary>
        public static readonly uint ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES = 503;
        public static readonly uint ERR_BLUEMASTER_WRONG_MODE_START_REQUEST = 504;
        /// <summary>
        /// Codes 505, 507, 508 and 513 are warnings inside this error range: an unknown target id,
        /// start and stop requests in the wrong mode, and an id already in the pool.
        /// </summary>
        public static readonly uint WARNING_BLUEMASTER_TARGET_MICROSERVICE_ID_NOT_EXIST = 505;
        public static readonly uint ERR_BLUEMASTER_UNHANDLED_INTERNAL_EXCEPTION = 506;
        /// <summary>
        /// Codes 507 and 508 both resolve to STR_SERVICE_START_REQUEST_WRONG_MODE, whose text
        /// mentions "start / stop", so getErrorMessage(507) and getErrorMessage(508) return the
        /// same sentence.
        /// </summary>
        public static readonly uint WARNING_BLUEMASTER_SERVICE_START_REQUEST_WRONG_MODE = 507;
        public static readonly uint WARNING_BLUEMASTER_SERVICE_STOP_REQUEST_WRONG_MODE = 508;
        public static readonly uint ERR_BLUEMASTER_WRONG_MODE_STOP_REQUEST = 509;
        /// <summary>
        /// Codes 510, 511 and 514 report connect, authenticate and disconnect failures toward an
        /// underlying Bluetooth base service; 512, 515 and 516 report ids or session ids that do
        /// not match.
        /// </summary>
        public static readonly uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED = 510;
        public static readonly uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED = 511;
        public static readonly uint ERR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION = 512;
        public static readonly uint WARNING_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID = 513;
        public static readonly uint ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED = 514;
        public static readonly uint ERR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID = 515;
        public static readonly uint ERR_BLUEMASTER_WRONG_SEESIONID_TO_AUTHENT = 516;
        /// <summary>
        /// Codes 517 to 520 report no open stream, too few or too many scanning services, and no
        /// base service added before a data flow is launched.
        /// </summary>
        public static readonly uint ERR_BLUEMASTER_NO_STREAMING = 517;
        public static readonly uint ERR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE = 518;
        public static readonly uint ERR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE = 519;
        public static readonly uint ERR_BLUEMASTER_NO_BLE_BASE_ADDED = 520;

        /// <summary>
        /// The 601 range validates a service being added: host, port, and missing service
        /// information.
        /// </summary>
        public static readonly uint ERR_MS_MANAGEMENT_INVALID_HOST = 601;
        public static readonly uint ERR_MS_MANAGEMENT_INVALID_PORT = 602;
        public static readonly uint ERR_MS_MANAGEMENT_NO_BASE_SERVICE_INFOS = 603;

        /// <summary>
        /// eRTLS codes run from 700 to 719 and, unlike the Bluetooth ranges, start at a round
        /// hundred.
        /// </summary>
        public static readonly uint ERR_ERTLS_INVALID_PROJECT_CONFIGURATION = 700;
        /// <summary>
        /// Codes 700 to 711 cover project configuration JSON, the localization process, gRPC
        /// exceptions, invalid request kinds, raw-data streaming, failures to send errors or
        /// results back to the client, and an unknown project id.
        /// </summary>
        public static readonly uint ERR_ERTLS_NO_LOCALIZATION_PROCESS = 701;
        public static readonly uint ERR_ERTLS_LOCALIZATION_STOP_FAIL = 702;
        public static readonly uint ERR_ERTLS_GRPC_EXCEPTION = 703;
        public static readonly uint ERR_ERTLS_INVALID_BASE_REQUEST = 704;
        public static readonly uint ERR_ERTLS_INVALID_CONFIG_REQUEST = 705;
        public static readonly uint ERR_ERTLS_INVALID_ERTLS_REQUEST = 706;
        public static readonly uint ERR_ERTLS_RAW_DATA_STREAMING_FAIL = 707;
        public static readonly uint ERR_ERTLS_LOCALIZATION_ERROR = 708;
        public static readonly uint ERR_ERTLS_SEND_ERRORS = 709;
        public static readonly uint ERR_ERTLS_SEND_RESULTS = 710;
        public static readonly uint ERR_ERTLS_UKNOWN_PROJECT_ID = 711;
        /// <summary>
        /// Codes 712 to 716 cover saving a project and writing, locating or opening files. For 714
        /// and 715, getErrorMessage also accepts the ErrorServiceHandlerClient fields of the same
        /// name.
        /// </summary>
        public static readonly uint ERR_ERTLS_FAILED_TO_SAVE_PROJECT = 712;
        public static readonly uint ERR_ERTLS_FILE_WRITE_ERROR = 713;
        public static readonly uint ERR_ERTLS_INVALID_FILE_PATH = 714;
        public static readonly uint ERR_ERTLS_FILE_DOES_NOT_EXIST = 715;
        public static readonly uint ERR_ERTLS_UNKNOWN_LOCALIZATION_PROJECT = 716;
        /// <summary>
        /// Codes 717 to 719 trace an upload: no size received, no data packet received, or fewer
        /// bytes than expected, per their texts.
        /// </summary>
        public static readonly uint ERR_ERTLS_NO_UPLOAD_SIZE = 717;
        public static readonly uint ERR_ERTLS_NO_FILE_UPLOAD_PACKETS = 718;
        public static readonly uint ERR_ERTLS_PARTIAL_FILE_UPLOAD = 719;

        /// <summary>
        /// The 800 range covers the Wirepas client. Codes 800, 801 and 802 also have twin checks
        /// through ErrorServiceHandlerClient in getErrorMessage.
        /// </summary>
        public static readonly uint ERR_WIREPAS_NOT_STREAMING = 800;
        public static readonly uint ERR_WIREPAS_NO_CANCELLATION_TOKEN = 801;
        public static readonly uint ERR_WIREPAS_SERVICE_NOT_LISTENING = 802;
        public static readonly uint ERR_WIREPAS_NO_MQTT_CONTROLLER = 803;

        /// <summary>
        /// The 900 range covers feature authorization: unauthorized, unspecified, not found and
        /// expired features.
        /// </summary>
        public static readonly uint ERR_AUTH_UNAUTHORIZED_FEATURE = 900;
        public static readonly uint ERR_AUTH_NO_FEATURE_SPECIFIED = 901;
        public static readonly uint ERR_AUTH_NO_FEATURE_FOUND = 902;
        public static readonly uint ERR_AUTH_FEATURE_EXPIRED = 903;

        /// <summary>
        /// Codes 1001 to 1008 (record and NFC) have no message fields and no branches in
        /// getErrorMessage, so each of them, for example 1007, returns the unknown-error sentence.
        /// </summary>
        public static readonly uint ERR_RECORD_ALREADY_STARTED = 1001;
        public static readonly uint ERR_NFC_TEMP_START_SAMPLING_FAILED = 1002;
        public static readonly uint ERR_NFC_INVALID_USER = 1003;
        public static readonly uint ERR_NFC_WRONG_SESSION_ID = 1004;
        public static readonly uint ERR_NFC_CONFIG_FAILED = 1005;
        public static readonly uint ERR_NFC_DISCONNECT_FAIL = 1006;
        public static readonly uint ERR_NFC_CONNECT_FAIL = 1007;
        public static readonly uint ERR_NFC_WRITE = 1008;

        /// <summary>
        /// The 1100 range belongs to the data-flow base service: acquisition sessions, Wirepas and
        /// MQTT settings, command response streams, and connector state.
        /// </summary>
        public static readonly uint ERR_DATAFLOW_BASE_NO_ACQUISITION_SESSION = 1100;
        public static readonly uint ERR_DATAFLOW_BASE_NO_WIREPAS_CONFIG = 1101;
        public static readonly uint ERR_DATAFLOW_BASE_INVALID_MQTT_HOSTNAME = 1102;
        public static readonly uint ERR_DATAFLOW_BASE_INVALID_MQTT_PORT = 1103;
        public static readonly uint ERR_DATAFLOW_BASE_NO_COMMAND_RESPONSE_STREAM = 1104;
        /// <summary>
        /// Codes 1105 and 1108 separate two busy states of the Bluetooth connector, sending
        /// commands and acquiring data; code 1109 reports a timeout while waiting for the connector
        /// to become free.
        /// </summary>
        public static readonly uint ERR_DATAFLOW_BASE_BLE_BUSY_SENDING_COMMANDS = 1105;
        public static readonly uint ERR_DATAFLOW_BASE_WIREPAS_SEND_COMMAND_ERROR = 1106;
        /// <summary>
        /// Code 1107 is the Wirepas empty-command error; the Bluetooth and master blocks keep their
        /// own empty-command codes 113, 121 and 1207.
        /// </summary>
        public static readonly uint ERR_DATAFLOW_BASE_WIREPAS_EMPTY_COMMAND = 1107;
        public static readonly uint ERR_DATAFLOW_BASE_BLE_BUSY_ACQUIRING_DATA = 1108;
        public static readonly uint ERR_DATAFLOW_BASE_CONNECTOR_AVAILABILITY_TIMEOUT = 1109;
        public static readonly uint ERR_DATAFLOW_BASE_NO_COMMANDS = 1110;
        public static readonly uint ERR_DATAFLOW_BASE_ALREADY_NOT_LISTENING_RESPONSES = 1111;

        /// <summary>
        /// The 1200 range belongs to the data-flow master, which manages a pool of base services.
        /// Its codes cover missing ids, missing Wirepas or Bluetooth services in the pool, empty
        /// request fields, undetected devices and pool items that were not initialized.
        /// </summary>
        public static readonly uint ERR_DATAFLOW_MASTER_UNFOUND_MS_BASE_ID = 1200;
        public static readonly uint ERR_DATAFLOW_MASTER_NO_SERVICE_ID = 1201;
        public static readonly uint ERR_DATAFLOW_MASTER_NO_WIREPAS_SERVICE = 1202;
        public static readonly uint ERR_DATAFLOW_MASTER_NO_BLE_SERVICE = 1203;
        public static readonly uint ERR_DATAFLOW_MASTER_NO_COMMANDS = 1204;
        public static readonly uint ERR_DATAFLOW_MASTER_EMPTY_TARGET_MAC_ADDRESS = 1205;
        public static readonly uint ERR_DATAFLOW_MASTER_EMPTY_REQUEST_ID = 1206;
        public static readonly uint ERR_DATAFLOW_MASTER_EMPTY_COMMAND = 1207;
        public static readonly uint ERR_DATAFLOW_MASTER_DEVICE_NOT_DETECTED = 1208;
        public static readonly uint ERR_DATAFLOW_MASTER_EMPTY_MICROSERVICE_ID = 1209;
        public static readonly uint ERR_DATAFLOW_MASTER_POOL_ITEM_NOT_INITIALIZED = 1210;
        /// <summary>
        /// Codes 1211 to 1213 report reaching the retry limit for a command, an unsupported
        /// technology, and failure to start any data acquisition.
        /// </summary>
        public static readonly uint ERR_DATAFLOW_MASTER_COMMAND_MAX_RETRY = 1211;
        public static readonly uint ERR_DATAFLOW_MASTER_COMMAND_UNSUPPORTED_TECHNOLOGY = 1212;
        public static readonly uint ERR_DATAFLOW_MASTER_FAILED_START_STREAMING = 1213;

        /// <summary>
        /// The 1301 range holds JALNOTOR Bluetooth communication errors, a second set next to the
        /// 101 block. For example, a MAC address that cannot be found is 128 in one and 1304 in the
        /// other, each with its own text.
        /// </summary>
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_UNHANDLED_EXCEPTION = 1301;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STARTED = 1302;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STOPPED = 1303;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_CONNECT_MAC_NOT_FOUND = 1304;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_SEND_COMMAND_ERROR = 1305;
        /// <summary>
        /// Codes 1306 to 1309 cover a missing UART service or characteristics, a failed write on
        /// TX, and an uninitialized UART; 1310 to 1312 cover connection state and connect or
        /// disconnect failures.
        /// </summary>
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_SERVICE = 1306;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_CHARACTERISTICS = 1307;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_CANNOT_WRITE_ON_NORDIC_TX = 1308;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_NORDIC_UART_UNITIALIZED = 1309;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_NOT_CONNECTED = 1310;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_CONNECT_ERROR = 1311;
        public static readonly uint ERR_JALNOTOR_BLE_COMMUNICATION_DISCONNECT_ERROR = 1312;

        /// <summary>
        /// The 1401 range covers tag-set lookups. Most codes mean that no firmware, hardware,
        /// default configuration, variable or output data exists for the given parameters; 1405,
        /// 1408 and 1410 mean the supplied data is invalid.
        /// </summary>
        public static readonly uint ERR_TAGSET_NO_FIRMWARE_VERSION = 1401;
        public static readonly uint ERR_TAGSET_NO_FIRMWARE_FORMAT = 1402;
        public static readonly uint ERR_TAGSET_NO_HARDWARE_FORMAT = 1403;
        public static readonly uint ERR_TAGSET_NO_DEFAULT_CONFIGURATION = 1404;
        public static readonly uint ERR_TAGSET_WRONG_TAG_CONFIGURATION = 1405;
        public static readonly uint ERR_TAGSET_NO_DEFAULT_VARIABLE = 1406;
        public static readonly uint ERR_TAGSET_NO_VARIABLES = 1407;
        public static readonly uint ERR_TAGSET_INVALID_TAG_VARIABLES = 1408;
        public static readonly uint ERR_TAGSET_NO_OUTPUT_FIELDS = 1409;
        public static readonly uint ERR_TAGSET_INVALID_PRODUCTION_FILE = 1410;

        /// <summary>
        /// The 1500 range covers the JALNOTOR connect layer: empty requests and endpoints, missing
        /// target services or master client, unknown API, wrong REST method or protocol, and failed
        /// authentication.
        /// </summary>
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_EMPTY_REQUEST = 1500;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_NO_TARGET_MICROSERVICES = 1501;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_NO_MASTER_CLIENT = 1502;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_EMPTY_ENDPOINT = 1503;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_UNKNOWN_API = 1504;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_INCORRECT_METHOD = 1505;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_INCORRECT_PROTOCOL = 1506;
        public static readonly uint ERR_JALNOTOR_CONNECT_LAYER_AUTH_FAILED = 1507;

        /// <summary>
        /// The message fields that follow are private unless marked public, so other classes reach
        /// private texts only through getErrorMessage.
        /// </summary>
        private static readonly string STR_INVALID_OBJECT = "Invalid input object";
        /// <summary>
        /// Fallback text returned at the end of getErrorMessage for any code that no branch
        /// matches.
        /// </summary>
        private static readonly string STR_UNKNOWN_ERROR = "An unknown error occured";
        /// <summary>
        /// Shared by ERR_UNHANDLED_EXCEPTION and the ErrorServiceHandlerClient code of the same
        /// name.
        /// </summary>
        private static readonly string STR_EXCEPTION_CATCH = "An exception has been caught by the current process";
        private static readonly string STR_INVALID_HOST_ADDRESS = "Invalid Host address";
        private static readonly string STR_INVALID_HOST_PORT = "Invalid Host port";
        /// <summary>
        /// Returned for ERR_INVALID_CREDENTIAL, despite the HOST in its field name.
        /// </summary>
        private static readonly string STR_INVALID_HOST_CREDENTIALS = "Invalid credentials";
        private static readonly string STR_INVALID_LOGIN = "Invalid login for a Login / Connect action";
        private static readonly string STR_INVALID_CERTIFICATE = "Invalid certificate for a Login action";
        private static readonly string STR_INVALID_CLIENT_REQUEST = "Request provide by client is non valid or null";
        /// <summary>
        /// This text is what getErrorMessage(10) returns; it names the session id and client id
        /// pair.
        /// </summary>
        private static readonly string STR_INVALID_WRONG_SESSION_INFORMATION = "Your session informations pointed by the couple sessionId and clientId don't match with the trusted users logged";
        private static readonly string STR_CANNOT_ADD_USER = "Cannot add a new user : maybe this one is already existing in the authentication module";
        private static readonly string STR_CANNOT_REMOVE_USER = "Cannot remove user : maybe this one is unexisting, you don't have the rights, or your authentication failed ";
        private static readonly string STR_CANNOT_UPDATE_USER_REMOVE = "Cannot update user : maybe this one is unexisting, you don't have the rights, or your authentication failed";
        private static readonly string STR_CANNOT_UPDATE_USER_ADD = "Cannot update user : maybe this one does not exist";
        private static readonly string STR_INVALID_PASSWORD = "Invalid password for a Login / Connect";
        private static readonly string STR_LOGIN_IS_REQUIRED = "Login is required to access to this function";
        private static readonly string STR_ALREADY_LOGOUT = "The module is already logged out";
        /// <summary>
        /// Returned for Bluetooth code 118, although the field sits among the general texts.
        /// </summary>
        private static readonly string STR_BLUETOOTH_INITIALIZATION_FAILED = "Initialization bluetooth module failed";
        private static readonly string STR_INVALID_REQUEST_OBJECT = "The request object sent for this function is invalid";
        private static readonly string STR_INVALID_REQUEST_ID = "The request ID is invalid";
        private static readonly string STR_INVALID_CLIENT_ID = "The client ID is invalid";
        private static readonly string STR_INVALID_SESSION_ID = "The session ID is invalid";
        private static readonly string STR_INVALID_USER = "Invalid user";
        private static readonly string STR_CLIENT_NOT_CONNECTED = "The connection has not been established with the service";

        /// <summary>
        /// Texts for codes 25 to 35, in the same order as their codes.
        /// </summary>
        private static readonly string STR_STREAMING_THREAD_ALREADY_STARTED = "A streaming thread is already started";
        private static readonly string STR_INVALID_CLIENT_IP = "The client IP is invalid";
        private static readonly string STR_INVALID_LICENCE = "The licence used is invalid";
        private static readonly string STR_INVALID_FEATURE = "The requested feature for the associated licence or user is invalid";
        private static readonly string STR_LICENCE_STORE_UNINITIALIZED = "The licence store is unitialized,";
        private static readonly string STR_LICENCE_MAX_INSTANCE_REACHED = "The maximum number of instance has been reached";
        private static readonly string STR_LICENCE_MIN_INSTANCE_REACHED = "The minimum number of instance has been reached";
        private static readonly string STR_TIME_OUT = "Time-out was reached before completion";
        private static readonly string STR_IO_EXCEPTION = "IO exception was thrown";
        private static readonly string STR_GRPC_CONNECT_ERROR_TIMEOUT = "Failed to connect to gRPC server: timeout";
        private static readonly string STR_DESERIALIZATION_FAILED = "Failed to deserialize object";

        /// <summary>
        /// Texts for Bluetooth codes 102 to 134, in the order of the branches that return them.
        /// </summary>
        private static readonly string STR_BLUETOOTH_INTERFACE_NON_INIT = "You're trying to release an new instance of bluetooth connector which is already release";
        private static readonly string STR_BLUETOOTH_INTERFACE_ALREADY_INIT = "You're trying to initialize an new instance of bluetooth connector which is already initialize";
        private static readonly string STR_BLUETOOTH_INTERFACE_AUTHENTICATION_NOT_DEFINED = "The authentication interface is not defined";
        private static readonly string STR_BLUETOOTH_INVALID_USER = "Invalid user information : your user credentials used to connect to the bluetooth micro service are not valid or have expire";
        private static readonly string STR_BLUETOOTH_WRONG_SESSION_ID = "Bad session Id associated to your request according to the core authentication";
        private static readonly string STR_BLUETOOTH_START_SCANNER_FAILED = "Bluetooth scanner start function failed";
        private static readonly string STR_BLUETOOTH_STOP_SCANNER_FAILED = "Bluetooth scanner stop function failed";
        private static readonly string STR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING = "Starting Scanner is forbidden while the service is in connecting or connected state";
        /// <summary>
        /// Paired with code 122; the connecting-state variant above is paired with 109.
        /// </summary>
        private static readonly string STR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING = "Starting Scanner is forbidden while the service is streaming";
        private static readonly string STR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED = "Cannot stop the scanner during the start scanner command";
        private static readonly string STR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE = "Cannot provide bluetooth devices if the service is not currently scanning";
        private static readonly string STR_BLUETOOTH_CANNOT_STOP_IN_CONNECTED_MODE = "Cannot stop scanning in connected or connecting mode";
        private static readonly string STR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY = "Cannot stop scanning: the service is not currently scanning";
        /// <summary>
        /// Used for code 113; the COMMAND_EMPTY text further down is used for code 121.
        /// </summary>
        private static readonly string STR_BLUETOOTH_EMPTY_COMMAND = "Empty command is not allowed for connection functions";
        private static readonly string STR_BLUETOOTH_EMPTY_MACADDRESS = "Empty mac address is not allowed for connection functions";
        private static readonly string STR_BLUETOOTH_CONNECT_DEVICE_FAILED = "Failed to connect to Bluetooth device";
        private static readonly string STR_BLUETOOTH_SEND_CMD_DEVICE_FAILED = "Failed to send command to Bluetooth device";
        private static readonly string STR_BLUETOOTH_DISCONNECT_DEVICE_FAILED = "Failed to disconnect from Bluetooth device";
        private static readonly string STR_BLUETOOTH_NO_CONNECTION_ESTABLISHED = "The connection to the device has failed, you cannot send a command";
        private static readonly string STR_BLUETOOTH_INVALID_COMMAND_OBJECT = "Your command object is null";
        private static readonly string STR_BLUETOOTH_COMMAND_EMPTY = "Your command is empty";
        private static readonly string STR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING = "Cannot start streaming if the service is currently connecting or connected";
        private static readonly string STR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING = "Cannot start streaming if the service is currently scanning";
        private static readonly string STR_BLUETOOTH_UNKNOWN_SERVICE_STATE = "Unknown service state";
        private static readonly string STR_BLUETOOTH_STREAMING_NOT_STARTED = "Failed to stop bluetooth streaming: the service is not currently streaming";
        private static readonly string STR_BLUETOOTH_NO_COMMANDS_DESC = "No bluetooth command in request";

        /// <summary>
        /// OTAP texts for codes 301 to 318; the first eight use the STR_BLUETOOTH_OTAP_ prefix
        /// while their codes use ERR_BLUEOTAP_.
        /// </summary>
        private static readonly string STR_BLUETOOTH_OTAP_WRONG_CONFIG_BUFFER = "Wrong configuration for the tag";
        private static readonly string STR_BLUETOOTH_OTAP_WRONG_MAC_ADDRESS = "Wrong mac address";
        private static readonly string STR_BLUETOOTH_OTAP_NOT_YET_IMPLEMENTED = "This functionnality is not yet implemented, comming soon...";
        private static readonly string STR_BLUETOOTH_OTAP_CONFIG_INVALID_BLUE_HOSTNAME = "The hostname configuration for bluetooth microservice is invalid";
        private static readonly string STR_BLUETOOTH_OTAP_CONFIG_INVALID_AUTH_HOSTNAME = "The hostname configuration for authentication microservice is invalid";
        private static readonly string STR_BLUETOOTH_OTAP_CONFIG_INVALID_BLUE_PORT = "The port configuration for bluetooth microservice is invalid";
        private static readonly string STR_BLUETOOTH_OTAP_CONFIG_INVALID_AUTH_PORT = "The port configuration for authentication microservice is invalid";
        private static readonly string STR_BLUETOOTH_OTAP_CONFIG_INVALID_COM_PORT = "The port com configuration for nrf otap tools is invalid";
        private static readonly string STR_BLUEOTAP_INVALID_CONFIGURATION_OBJECT = "Invalid object used for configuration in the service bluetooth otap reconfiguration";
        private static readonly string STR_BLUEOTAP_WRONG_PORT_COM = "The current port com define in the configuration is not yet available";
        private static readonly string STR_BLUEOTAP_WRONG_OTAP_FILE = "The otap defined in the configuration don't match with the otap file requierement";
        private static readonly string STR_BLUEOTAP_IN_PROCESS = "An error appened in process";
        private static readonly string STR_BLUEOTAP_FAILED = "The current otap failed";
        private static readonly string STR_BLUEOTAP_EXCEPTION = "An unknown exception happend during the otap process";
        private static readonly string STR_BLUEOTAP_ERR_UNKNOWN = "An unknown error happened";
        private static readonly string STR_BLUEOTAP_BLUE_BASE_MS_OFFLINE = "The bluetooth base micorservice is offline, cannot use it ro process commands";
        private static readonly string STR_BLUEOTAP_TAG_PASSWORD = "The bluetooth tag password is invalid";
        private static readonly string STR_BLUEOTAP_ERR_SERVICE_STATE_BUSY = "The service is already busy, processing another operation";
        /// <summary>
        /// Texts for the BlueZ adapter codes 201 and 202, followed by the Bluetooth texts for codes
        /// 128 to 133.
        /// </summary>
        private static readonly string STR_BLUEZ_WRONG_ADAPTER = "Fail during creation for an adapter around bluez and Dbus serice, object is null";
        private static readonly string STR_BLUEZ_ADAPTER_NOT_INITIALIZED = "The bluetooth adapter is not initialized, you need to invoke initialized() function with a Success return value";
        private static readonly string STR_BLUETOOTH_CONNECT_MAC_NOT_FOUND = "The Bluetooth peripheral with the target mac address not found.";
        private static readonly string STR_BLUETOOTH_SEND_COMMAND_ERROR = "Sending the command failed because of uninitialized objects";
        private static readonly string STR_BLUETOOTH_NO_NORDIC_SERVICE = "Could not find Nordic UART service";
        private static readonly string STR_BLUETOOTH_NO_NORDIC_GATT_SERVICES = "Could not find Nordic Gatt services";
        private static readonly string STR_BLUETOOTH_NO_NORDIC_TX_CHAR = "Could not find transmitter characteristic";
        private static readonly string STR_BLUETOOTH_NO_NORDIC_RX_CHAR = "Could not find receiver characteristic";

        /// <summary>
        /// Texts for the warning codes 401 and 402.
        /// </summary>
        private static readonly string STR_WARNING_NOT_YET_IMPLEMENTED = "This function is not yet implemented";
        private static readonly string STR_WARNING_NOT_AVAILABLE_FOR_THIS_VERSION = "This function is not available for this version of microservice but will be in a future version";

        /// <summary>
        /// Bluetooth master texts for 501 to 520. Several drop the BLUEMASTER part of the name, for
        /// example STR_WRONG_MODE_START_REQUEST for code 504.
        /// </summary>
        private static readonly string STR_BLUEMASTER_ADD_BLE_BASE_FAILED = "The Bluetooth Base Micro-Service cannot be added to the Bluetooth Master collection ";
        private static readonly string STR_BLUEMASTER_REMOVE_BLE_BASE_FAILED = "The Bluetooth Master Micro-Service cannot be removed to the Bluetooth Master collection ";
        private static readonly string STR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES = "Invalid list of services in the start scanner function from bluetooth master";
        private static readonly string STR_WRONG_MODE_START_REQUEST = "The mode expected for the startBluetoothListening is not the good one";
        private static readonly string STR_TARGET_MICROSERVICE_ID_NOT_EXIST = "The target micro-service id for starting / stopping bluetooth advertising in bluetooth master doesn't exist";
        private static readonly string STR_UNHANDLED_INTERNAL_EXCEPTION = "An unhandled exception occurs while trying to start / stop stervice by grouped ids";
        /// <summary>
        /// Returned for both warning 507 and warning 508.
        /// </summary>
        private static readonly string STR_SERVICE_START_REQUEST_WRONG_MODE = "The start / stop request cannot do the associated action on the target microservice, this is not the good mode";
        private static readonly string STR_WRONG_MODE_STOP_REQUEST = "The mode expected for the stopBluetoothListening is not the good one";
        private static readonly string STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED = "The connection to the target microservice (Bluetooth Base) failed";
        private static readonly string STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED = "The authentication to the target microservice (Bluetooth Base) failed";
        private static readonly string STR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION = "The target id use to found a specific ms blueooth base is unfound";
        private static readonly string STR_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID = "The pool of microservices already contained the desired microservice";
        private static readonly string STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED = "The disconnection to the target microservice (Bluetooth Base) failed";
        private static readonly string STR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID = "The identifier of bluetooth base ms don't match with the ones contained in the collection";
        private static readonly string STR_BLUEMASTER_WRONG_SEESIONID_TO_AUTHENT = "The sessionId for authentication to this microservice is invalid";
        private static readonly string STR_BLUEMASTER_NO_STREAMING = "No streaming flow is open, the status is already pending";
        private static readonly string STR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE = "Not enough scanning service to release this functionnality";
        private static readonly string STR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE = "Too much scanning services to release this functionnality";
        private static readonly string STR_BLUEMASTER_NO_BLE_BASE_ADDED = "No Ble Base services were added, cannot launch dataflow";

        /// <summary>
        /// Texts for the service-management codes 601 to 603.
        /// </summary>
        private static readonly string STR_MS_MANAGEMENT_INVALID_HOST = "Invalid host definition for the microservice to be added";
        private static readonly string STR_MS_MANAGEMENT_INVALID_PORT = "Invalid port definition for the microservice to be added";
        private static readonly string STR_MS_MANAGEMENT_NO_BASE_SERVICE_INFOS = "The service to be added was not defined";

        /// <summary>
        /// Texts for eRTLS codes 700 to 719, in code order.
        /// </summary>
        private static readonly string STR_ERTLS_INVALID_PROJECT_CONFIGURATION = "Invalid json project configuration in eRTLS request";
        private static readonly string STR_ERTLS_NO_LOCALIZATION_PROCESS = "Failed to find localization process";
        private static readonly string STR_ERTLS_LOCALIZATION_STOP_FAIL = "Failed to stop localization process";
        private static readonly string STR_ERTLS_GRPC_EXCEPTION = "A GRPC exception occured";
        private static readonly string STR_ERTLS_INVALID_BASE_REQUEST = "The base request is invalid";
        private static readonly string STR_ERTLS_INVALID_CONFIG_REQUEST = "The configuration request is invalid";
        private static readonly string STR_ERTLS_INVALID_ERTLS_REQUEST = "No localization request could be found";
        private static readonly string STR_ERTLS_RAW_DATA_STREAMING_FAIL = "Failed to successfully start streaming raw data";
        private static readonly string STR_ERTLS_LOCALIZATION_ERROR = "Error server side while localizaing";
        private static readonly string STR_ERTLS_SEND_ERRORS = "Unable to send errors back to client";
        private static readonly string STR_ERTLS_SEND_RESULTS = "Unable to send results back to client";
        private static readonly string STR_ERTLS_UKNOWN_PROJECT_ID = "Unable to find project with specified id";
        private static readonly string STR_ERTLS_FAILED_TO_SAVE_PROJECT = "Unable to save project to file";
        private static readonly string STR_ERTLS_FILE_WRITE_ERROR = "Failed to write file from byte array";
        private static readonly string STR_ERTLS_INVALID_FILE_PATH = "File path is null or empty";
        private static readonly string STR_ERTLS_FILE_DOES_NOT_EXIST = "File does not exist";
        private static readonly string STR_ERTLS_UNKNOWN_LOCALIZATION_PROJECT = "Could not find localization project";
        private static readonly string STR_ERTLS_NO_UPLOAD_SIZE = "Unable to receive uploaded file size";
        private static readonly string STR_ERTLS_NO_FILE_UPLOAD_PACKETS = "File upload: unable to receive any data packet";
        private static readonly string STR_ERTLS_PARTIAL_FILE_UPLOAD = "Incomplete file upload";

        /// <summary>
        /// Texts for the Wirepas codes 800 to 803.
        /// </summary>
        private static readonly string STR_WIREPAS_NOT_STREAMING = "Wirepas client is not currently streaming";
        private static readonly string STR_WIREPAS_NO_CANCELLATION_TOKEN = "Could not find a token to cancel streaming";
        private static readonly string STR_WIREPAS_SERVICE_NOT_LISTENING = "Error: service not listening, or session timed out";
        private static readonly string STR_WIREPAS_NO_MQTT_CONTROLLER = "Failed to instantiate MQTT controller";

        /// <summary>
        /// Texts for the feature-authorization codes 900 to 903.
        /// </summary>
        private static readonly string STR_AUTH_UNAUTHORIZED_FEATURE = "Unauthorized for the requested feature";
        private static readonly string STR_AUTH_NO_FEATURE_SPECIFIED = "Feature to check is unspecified";
        private static readonly string STR_AUTH_NO_FEATURE_FOUND = "Feature to check could not be found";
        private static readonly string STR_AUTH_FEATURE_EXPIRED = "Feature is expired";

        /// <summary>
        /// Data-flow base texts are public, so other classes can read them directly as well as
        /// through getErrorMessage; being static readonly, they cannot be reassigned.
        /// </summary>
        public static readonly string STR_DATAFLOW_BASE_NO_ACQUISITION_SESSION = "No ongoing data acquisition session for this client";
        public static readonly string STR_DATAFLOW_BASE_NO_WIREPAS_CONFIG = "Wirepas configuration cannot be empty";
        public static readonly string STR_DATAFLOW_BASE_INVALID_MQTT_HOSTNAME = "MQTT broker hostname cannot be empty";
        public static readonly string STR_DATAFLOW_BASE_INVALID_MQTT_PORT = "MQTT broker port cannot be negative";
        public static readonly string STR_DATAFLOW_BASE_NO_COMMAND_RESPONSE_STREAM = "Could not find command response stream for this client id";
        public static readonly string STR_DATAFLOW_BASE_BLE_BUSY_SENDING_COMMANDS = "Bluetooth connector is already currently sending commands";
        public static readonly string STR_DATAFLOW_BASE_BLE_BUSY_ACQUIRING_DATA = "Bluetooth connector is busy acquiring data";
        public static readonly string STR_DATAFLOW_BASE_WIREPAS_SEND_COMMAND_ERROR = "Failed to send Wirepas command";
        public static readonly string STR_DATAFLOW_BASE_WIREPAS_EMPTY_COMMAND = "Wirepas command is empty";
        public static readonly string STR_DATAFLOW_BASE_CONNECTOR_AVAILABILITY_TIMEOUT = "Timeout while waiting for connector availability";
        public static readonly string STR_DATAFLOW_BASE_NO_COMMANDS = "No commands in request";
        public static readonly string STR_DATAFLOW_BASE_ALREADY_NOT_LISTENING_RESPONSES = "Commands responses stream is already closed";

        /// <summary>
        /// Public texts for data-flow master codes 1200 to 1213.
        /// </summary>
        public static readonly string STR_DATAFLOW_MASTER_UNFOUND_MS_BASE_ID = "Unable to find in the pool the dataflow base microservice with the provided id. Consider adding the base microservice to the master microservice";
        public static readonly string STR_DATAFLOW_MASTER_NO_SERVICE_ID = "The base microservice id is missing";
        public static readonly string STR_DATAFLOW_MASTER_NO_WIREPAS_SERVICE = "No Wirepas microservice in the master pool";
        public static readonly string STR_DATAFLOW_MASTER_NO_BLE_SERVICE = "No Bluetooth microservice in the master pool";
        public static readonly string STR_DATAFLOW_MASTER_NO_COMMANDS = "No commands could be found in the request";
        public static readonly string STR_DATAFLOW_MASTER_EMPTY_TARGET_MAC_ADDRESS = "Target MAC address is empty";
        public static readonly string STR_DATAFLOW_MASTER_EMPTY_REQUEST_ID = "Request id is empty";
        public static readonly string STR_DATAFLOW_MASTER_EMPTY_COMMAND = "Command line is empty";
        public static readonly string STR_DATAFLOW_MASTER_DEVICE_NOT_DETECTED = "Target device was not detected by base microservices";
        public static readonly string STR_DATAFLOW_MASTER_EMPTY_MICROSERVICE_ID = "Target microservice id is null or empty";
        public static readonly string STR_DATAFLOW_MASTER_POOL_ITEM_NOT_INITIALIZED = "Microservice base pool item was not correctly initialized";
        public static readonly string STR_DATAFLOW_MASTER_COMMAND_MAX_RETRY = "Maximum number of retries has been reached";
        public static readonly string STR_DATAFLOW_MASTER_COMMAND_UNSUPPORTED_TECHNOLOGY = "Technology is not currently supported";
        public static readonly string STR_DATAFLOW_MASTER_FAILED_START_STREAMING = "Failed to start any of the data acquisitions";

        /// <summary>
        /// Public texts for JALNOTOR Bluetooth communication codes 1301 to 1312.
        /// </summary>
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_UNHANDLED_EXCEPTION = "Unhandled exception occured";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STARTED = "Scanner already started";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STOPPED = "Scanner already stopped";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_CONNECT_MAC_NOT_FOUND = "MAC address of target device could not be found";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_SEND_COMMAND_ERROR = "Error while sending command";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_SERVICE = "Could not find Nordic service";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_CHARACTERISTICS = "Could not find Nordic characteristics";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_CANNOT_WRITE_ON_NORDIC_TX = "Unable to write on Nordic TX";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_NORDIC_UART_UNITIALIZED = "Unitialized UART";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_NOT_CONNECTED = "Device is not connected";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_CONNECT_ERROR = "Unable to connect to device";
        public static readonly string STR_JALNOTOR_BLE_COMMUNICATION_DISCONNECT_ERROR = "Unable to disconnect from device";

        /// <summary>
        /// Tag-set texts for 1401 to 1410 are private again, reachable only through
        /// getErrorMessage.
        /// </summary>
        private static readonly string STR_TAGSET_NO_FIRMWARE_VERSION = "No firmware version for these parameters";
        private static readonly string STR_TAGSET_NO_FIRMWARE_FORMAT = "No firmware format for these parameters";
        private static readonly string STR_TAGSET_NO_HARDWARE_FORMAT = "No hardware format for these parameters";
        private static readonly string STR_TAGSET_NO_DEFAULT_CONFIGURATION = "No default configuration for these parameters";
        private static readonly string STR_TAGSET_WRONG_TAG_CONFIGURATION = "Wrong tag configuration";
        private static readonly string STR_TAGSET_NO_DEFAULT_VARIABLE = "No default variables for these parameters";
        private static readonly string STR_TAGSET_NO_VARIABLES = "No configuration variables";
        private static readonly string STR_TAGSET_INVALID_TAG_VARIABLES = "Invalid configuration variables";
        private static readonly string STR_TAGSET_NO_OUTPUT_FIELDS = "No output fields for these parameters";
        private static readonly string STR_TAGSET_INVALID_PRODUCTION_FILE = "Invalid production file";

        /// <summary>
        /// Public texts for the connect-layer codes 1500 to 1507.
        /// </summary>
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_EMPTY_REQUEST = "Request content cannot be empty";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_NO_TARGET_MICROSERVICES = "Acquisition request needs at least one target microservice";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_NO_MASTER_CLIENT = "Failed to connect to JALNOTOR master dataflow. Please login again to refresh connection";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_EMPTY_ENDPOINT = "Called endpoint cannot be empty";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_UNKNOWN_API = "Unknown API";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_INCORRECT_METHOD = "Incorrect REST method";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_INCORRECT_PROTOCOL = "Incorrect REST protocol";
        public static readonly string STR_JALNOTOR_CONNECT_LAYER_AUTH_FAILED = "Authentication failed";

        /// <summary>
        /// Returns the message text for a code by testing a long chain of equality checks from top
        /// to bottom and returning on the first match. The parameter is unsigned, so negative codes
        /// cannot be passed. Every branch returns one of this class's message fields, or
        /// string.Empty for success. Any value that no check matches reaches the final return, so
        /// the caller always receives some text. Cost grows with the position of the matching
        /// branch, and an unknown code walks the whole chain.
        /// </summary>
        public static string getErrorMessage(uint uiError)
        {
            // Success is tested first, so getErrorMessage(0) returns string.Empty without any
            // further comparison.
            if (ERR_OK == uiError)
            {
                return string.Empty;
            }

            // General codes come first. Each base-class check is followed by a twin check against
            // the ErrorServiceHandlerClient field of the same name where one exists, and both
            // return the same text.
            if (ERR_INVALID_OBJECT == uiError)
            {
                return STR_INVALID_OBJECT;
            }

            if (ERR_UNHANDLED_EXCEPTION == uiError)
            {
                return STR_EXCEPTION_CATCH;
            }

            // This compares against a field of ErrorServiceHandlerClient, so a code raised through
            // that class gets the same message as the base code. If its value equals a code tested
            // earlier, that earlier branch has already returned.
            if (ErrorServiceHandlerClient.ERR_UNHANDLED_EXCEPTION == uiError)
            {
                return STR_EXCEPTION_CATCH;
            }

            if (ERR_INVALID_HOST_ADDRESS == uiError)
            {
                return STR_INVALID_HOST_ADDRESS;
            }

            if (ErrorServiceHandlerClient.ERR_INVALID_HOST_ADDRESS == uiError)
            {
                return STR_INVALID_HOST_ADDRESS;
            }

            if (ERR_INVALID_PORT_VALUE == uiError)
            {
                return STR_INVALID_HOST_PORT;
            }

            if (ErrorServiceHandlerClient.ERR_INVALID_PORT_VALUE == uiError)
            {
                return STR_INVALID_HOST_PORT;
            }

            // Code 5 has no client twin check in this method, unlike the host, port and login
            // codes around it.
            if (ERR_INVALID_CREDENTIAL == uiError)
            {
                return STR_INVALID_HOST_CREDENTIALS;
            }

            if (ERR_INVALID_LOGIN == uiError)
            {
                return STR_INVALID_LOGIN;
            }

            if (ErrorServiceHandlerClient.ERR_INVALID_LOGIN == uiError)
            {
                return STR_INVALID_LOGIN;
            }

            if (ERR_INVALID_CERTIFICATE == uiError)
            {
                return STR_INVALID_CERTIFICATE;
            }

            if (ErrorServiceHandlerClient.ERR_INVALID_CERTIFICATE == uiError)
            {
                return STR_INVALID_CERTIFICATE;
            }

            // Codes 9 to 14 are each tested once, against this class only.
            if (ERR_INVALID_CLIENT_REQUEST == uiError)
            {
                return STR_INVALID_CLIENT_REQUEST;
            }

            if (ERR_INVALID_WRONG_SESSION_INFORMATION == uiError)
            {
                return STR_INVALID_WRONG_SESSION_INFORMATION;
            }

            if (ERR_CANNOT_ADD_USER == uiError)
            {
                return STR_CANNOT_ADD_USER;
            }

            if (ERR_CANNOT_REMOVE_USER == uiError)
            {
                return STR_CANNOT_REMOVE_USER;
            }

            if (ERR_CANNOT_UPDATE_USER_REMOVE == uiError)
            {
                return STR_CANNOT_UPDATE_USER_REMOVE;
            }

            if (ERR_CANNOT_UPDATE_USER_ADD == uiError)
            {
                return STR_CANNOT_UPDATE_USER_ADD;
            }

            if (ERR_INVALID_PASSWORD == uiError)
            {
                return STR_INVALID_PASSWORD;
            }

            // Password errors coming through ErrorServiceHandlerClient share the base password
            // text.
            if (ErrorServiceHandlerClient.ERR_INVALID_PASSWORD == uiError)
            {
                return STR_INVALID_PASSWORD;
            }

            if (ERR_LOGIN_IS_REQUIRED == uiError)
            {
                return STR_LOGIN_IS_REQUIRED;
            }

            if (ERR_ALREADY_LOGOUT == uiError)
            {
                return STR_ALREADY_LOGOUT;
            }

            // Bluetooth code 118 is tested here among the general codes. Because every code value
            // is distinct, its position does not change which text is returned.
            if (ERR_BLUETOOTH_INITIALIZATION_FAILED == uiError)
            {
                return STR_BLUETOOTH_INITIALIZATION_FAILED;
            }

            if (ERR_INVALID_REQUEST_OBJECT == uiError)
            {
                return STR_INVALID_REQUEST_OBJECT;
            }

            if (ERR_INVALID_REQUEST_ID == uiError)
            {
                return STR_INVALID_REQUEST_ID;
            }

            if (ERR_INVALID_CLIENT_ID == uiError)
            {
                return STR_INVALID_CLIENT_ID;
            }

            if (ERR_INVALID_SESSION_ID == uiError)
            {
                return STR_INVALID_SESSION_ID;
            }

            if (ERR_INVALID_USER == uiError)
            {
                return STR_INVALID_USER;
            }

            if (ERR_CLIENT_NOT_CONNECTED == uiError)
            {
                return STR_CLIENT_NOT_CONNECTED;
            }

            // Twin check for a client not connected, raised through ErrorServiceHandlerClient.
            if (ErrorServiceHandlerClient.ERR_CLIENT_NOT_CONNECTED == uiError)
            {
                return STR_CLIENT_NOT_CONNECTED;
            }

            // Streaming-thread, licence-limit and timeout codes each have a base check followed by
            // a client twin check.
            if (ERR_STREAMING_THREAD_ALREADY_STARTED == uiError)
            {
                return STR_STREAMING_THREAD_ALREADY_STARTED;
            }

            if (ErrorServiceHandlerClient.ERR_STREAMING_THREAD_ALREADY_STARTED == uiError)
            {
                return STR_STREAMING_THREAD_ALREADY_STARTED;
            }

            if (ERR_INVALID_CLIENT_IP == uiError)
            {
                return STR_INVALID_CLIENT_IP;
            }

            if (ERR_INVALID_LICENCE == uiError)
            {
                return STR_INVALID_LICENCE;
            }

            if (ERR_INVALID_FEATURE == uiError)
            {
                return STR_INVALID_FEATURE;
            }

            if (ERR_LICENCE_STORE_UNINITIALIZED == uiError)
            {
                return STR_LICENCE_STORE_UNINITIALIZED;
            }

            if (ERR_LICENCE_MAX_INSTANCE_REACHED == uiError)
            {
                return STR_LICENCE_MAX_INSTANCE_REACHED;
            }

            if (ErrorServiceHandlerClient.ERR_LICENCE_MAX_INSTANCE_REACHED == uiError)
            {
                return STR_LICENCE_MAX_INSTANCE_REACHED;
            }

            if (ERR_LICENCE_MIN_INSTANCE_REACHED == uiError)
            {
                return STR_LICENCE_MIN_INSTANCE_REACHED;
            }

            if (ErrorServiceHandlerClient.ERR_LICENCE_MIN_INSTANCE_REACHED == uiError)
            {
                return STR_LICENCE_MIN_INSTANCE_REACHED;
            }

            if (ERR_TIME_OUT == uiError)
            {
                return STR_TIME_OUT;
            }

            if (ErrorServiceHandlerClient.ERR_TIME_OUT == uiError)
            {
                return STR_TIME_OUT;
            }

            // Codes 33 to 35 are tested only against this class.
            if (ERR_IO_EXCEPTION == uiError)
            {
                return STR_IO_EXCEPTION;
            }

            if (ERR_GRPC_CONNECT_ERROR_TIMEOUT == uiError)
            {
                return STR_GRPC_CONNECT_ERROR_TIMEOUT;
            }

            if (ERR_DESERIALIZATION_FAILED == uiError)
            {
                return STR_DESERIALIZATION_FAILED;
            }

            // Start of the Bluetooth block. Codes 101 and 118 are not tested here: 101 has no
            // branch and 118 was tested above.
            if (ERR_BLUETOOTH_INTERFACE_NON_INIT == uiError)
            {
                return STR_BLUETOOTH_INTERFACE_NON_INIT;
            }
            if (ERR_BLUETOOTH_INTERFACE_ALREADY_INIT == uiError)
            {
                return STR_BLUETOOTH_INTERFACE_ALREADY_INIT;
            }
            if (ERR_BLUETOOTH_INTERFACE_AUTHENTICATION_NOT_DEFINED == uiError)
            {
                return STR_BLUETOOTH_INTERFACE_AUTHENTICATION_NOT_DEFINED;
            }
            if (ERR_BLUETOOTH_INVALID_USER == uiError)
            {
                return STR_BLUETOOTH_INVALID_USER;
            }
            if (ERR_BLUETOOTH_WRONG_SESSION_ID == uiError)
            {
                return STR_BLUETOOTH_WRONG_SESSION_ID;
            }
            if (ERR_BLUETOOTH_START_SCANNER_FAILED == uiError)
            {
                return STR_BLUETOOTH_START_SCANNER_FAILED;
            }
            if (ERR_BLUETOOTH_STOP_SCANNER_FAILED == uiError)
            {
                return STR_BLUETOOTH_STOP_SCANNER_FAILED;
            }
            if (ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING == uiError)
            {
                return STR_BLUETOOTH_START_SCANNER_FAILED_WHILE_CONNECTING;
            }
            // Code 122 is tested right after 109, so the two scanner-start refusals sit together
            // even though their values are not adjacent.
            if (ERR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING == uiError)
            {
                return STR_BLUETOOTH_START_SCANNER_FAILED_WHILE_STREAMING;
            }
            if (ERR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED == uiError)
            {
                return STR_BLUETOOTH_STOP_SCANNER_DURING_START_FAILED;
            }
            if (ERR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE == uiError)
            {
                return STR_BLUETOOTH_GET_DEVICES_ONLY_IN_START_STATE;
            }
            if (ERR_BLUETOOTH_CANNOT_STOP_IN_CONNECTED_MODE == uiError)
            {
                return STR_BLUETOOTH_CANNOT_STOP_IN_CONNECTED_MODE;
            }
            if (ERR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY == uiError)
            {
                return STR_BLUETOOTH_CANNOT_STOP_SCANNING_IF_NOT_SCANNING_ALREADY;
            }
            // Code 113 returns the connection-function empty-command text; code 121, tested
            // further down, returns the shorter "Your command is empty".
            if (ERR_BLUETOOTH_EMPTY_COMMAND == uiError)
            {
                return STR_BLUETOOTH_EMPTY_COMMAND;
            }
            if (ERR_BLUETOOTH_EMPTY_MAC_ADDRESS == uiError)
            {
                return STR_BLUETOOTH_EMPTY_MACADDRESS;
            }
            if (ERR_BLUETOOTH_CONNECT_DEVICE_FAILED == uiError)
            {
                return STR_BLUETOOTH_CONNECT_DEVICE_FAILED;
            }
            if (ERR_BLUETOOTH_SEND_CMD_DEVICE_FAILED == uiError)
            {
                return STR_BLUETOOTH_SEND_CMD_DEVICE_FAILED;
            }
            if (ERR_BLUETOOTH_DISCONNECT_DEVICE_FAILED == uiError)
            {
                return STR_BLUETOOTH_DISCONNECT_DEVICE_FAILED;
            }
            if (ERR_BLUETOOTH_NO_CONNECTION_ESTABLISHED == uiError)
            {
                return STR_BLUETOOTH_NO_CONNECTION_ESTABLISHED;
            }
            if (ERR_BLUETOOTH_INVALID_COMMAND_OBJECT == uiError)
            {
                return STR_BLUETOOTH_INVALID_COMMAND_OBJECT;
            }
            // A non-null command whose content is empty reaches this code; the null case is code
            // 120, tested just above.
            if (ERR_BLUETOOTH_COMMAND_EMPTY == uiError)
            {
                return STR_BLUETOOTH_COMMAND_EMPTY;
            }
            if (ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING == uiError)
            {
                return STR_BLUETOOTH_START_STREAMING_FAILED_WHILE_CONNECTING;
            }
            if (ERR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING == uiError)
            {
                return STR_BLUETOOTH_START_STREAMING_FAILED_WHILE_SCANNING;
            }
            // Tested before code 125 even though its value is higher; order does not matter here
            // because values are distinct.
            if (ERR_BLUETOOTH_UNKNOWN_SERVICE_STATE == uiError) {
                return STR_BLUETOOTH_UNKNOWN_SERVICE_STATE;
            }
            if (ERR_BLUETOOTH_STREAMING_NOT_STARTED == uiError)
            {
                return STR_BLUETOOTH_STREAMING_NOT_STARTED;
            }
            if (ERR_BLUETOOTH_CONNECT_MAC_NOT_FOUND == uiError)
            {
                return STR_BLUETOOTH_CONNECT_MAC_NOT_FOUND;
            }
            if (ERR_BLUETOOTH_SEND_COMMAND_ERROR == uiError)
            {
                return STR_BLUETOOTH_SEND_COMMAND_ERROR;
            }
            // Codes 130 to 133 each name the missing piece of the UART setup, so a caller can tell
            // which lookup step failed.
            if (ERR_BLUETOOTH_NO_NORDIC_SERVICE == uiError)
            {
                return STR_BLUETOOTH_NO_NORDIC_SERVICE;
            }
            if (ERR_BLUETOOTH_NO_NORDIC_GATT_SERVICES == uiError)
            {
                return STR_BLUETOOTH_NO_NORDIC_GATT_SERVICES;
            }
            if (ERR_BLUETOOTH_NO_NORDIC_TX_CHAR == uiError)
            {
                return STR_BLUETOOTH_NO_NORDIC_TX_CHAR;
            }
            if (ERR_BLUETOOTH_NO_NORDIC_RX_CHAR == uiError)
            {
                return STR_BLUETOOTH_NO_NORDIC_RX_CHAR;
            }
            if (ERR_BLUETOOTH_NO_COMMANDS_DESC == uiError)
            {
                return STR_BLUETOOTH_NO_COMMANDS_DESC;
            }

            // OTAP block: each code from 301 to 318 returns its own text.
            if (ERR_BLUEOTAP_WRONG_CONFIG_BUFFER == uiError)
            {
                return STR_BLUETOOTH_OTAP_WRONG_CONFIG_BUFFER;
            }
            if (ERR_BLUEOTAP_WRONG_MAC_ADDRESS == uiError)
            {
                return STR_BLUETOOTH_OTAP_WRONG_MAC_ADDRESS;
            }
            if (ERR_BLUEOTAP_NOT_YET_IMPLEMENTED == uiError)
            {
                return STR_BLUETOOTH_OTAP_NOT_YET_IMPLEMENTED;
            }
            if (ERR_BLUEOTAP_CONFIG_INVALID_BLUE_HOSTNAME == uiError)
            {
                return STR_BLUETOOTH_OTAP_CONFIG_INVALID_BLUE_HOSTNAME;
            }
            if (ERR_BLUEOTAP_CONFIG_INVALID_AUTH_HOSTNAME == uiError)
            {
                return STR_BLUETOOTH_OTAP_CONFIG_INVALID_AUTH_HOSTNAME;
            }
            if (ERR_BLUEOTAP_CONFIG_INVALID_BLUE_PORT == uiError)
            {
                return STR_BLUETOOTH_OTAP_CONFIG_INVALID_BLUE_PORT;
            }
            if (ERR_BLUEOTAP_CONFIG_INVALID_AUTH_PORT == uiError)
            {
                return STR_BLUETOOTH_OTAP_CONFIG_INVALID_AUTH_PORT;
            }
            if (ERR_BLUEOTAP_CONFIG_INVALID_COM_PORT == uiError)
            {
                return STR_BLUETOOTH_OTAP_CONFIG_INVALID_COM_PORT;
            }
            if (ERR_BLUEOTAP_INVALID_CONFIGURATION_OBJECT == uiError)
            {
                return STR_BLUEOTAP_INVALID_CONFIGURATION_OBJECT;
            }
            if (ERR_BLUEOTAP_WRONG_PORT_COM == uiError)
            {
                return STR_BLUEOTAP_WRONG_PORT_COM;
            }
            if (ERR_BLUEOTAP_WRONG_OTAP_FILE == uiError)
            {
                return STR_BLUEOTAP_WRONG_OTAP_FILE;
            }
            if (ERR_BLUEOTAP_IN_PROCESS == uiError)
            {
                return STR_BLUEOTAP_IN_PROCESS;
            }
            if (ERR_BLUEOTAP_FAILED == uiError)
            {
                return STR_BLUEOTAP_FAILED;
            }
            if (ERR_BLUEOTAP_EXCEPTION == uiError)
            {
                return STR_BLUEOTAP_EXCEPTION;
            }
            if (ERR_BLUEOTAP_ERR_UNKNOWN == uiError)
            {
                return STR_BLUEOTAP_ERR_UNKNOWN;
            }
            if (ERR_BLUEOTAP_BLUE_BASE_MS_OFFLINE == uiError)
            {
                return STR_BLUEOTAP_BLUE_BASE_MS_OFFLINE;
            }
            if (ERR_BLUEOTAP_TAG_PASSWORD == uiError)
            {
                return STR_BLUEOTAP_TAG_PASSWORD;
            }
            if (ERR_BLUEOTAP_ERR_SERVICE_STATE_BUSY == uiError)
            {
                return STR_BLUEOTAP_ERR_SERVICE_STATE_BUSY;
            }

            // BlueZ adapter codes are tested after the OTAP block even though their values are
            // lower.
            if (ERR_BLUEZ_WRONG_ADAPTER == uiError)
            {
                return STR_BLUEZ_WRONG_ADAPTER;
            }
            if (ERR_BLUEZ_ADAPTER_NOT_INITIALIZED == uiError)
            {
                return STR_BLUEZ_ADAPTER_NOT_INITIALIZED;
            }

            // Warnings return their text exactly as errors do; nothing here marks the result as a
            // warning.
            if (WARNING_NOT_YET_IMPLEMENTED == uiError)
            {
                return STR_WARNING_NOT_YET_IMPLEMENTED;
            }
            if (WARNING_NOT_AVAILABLE_FOR_THIS_VERSION == uiError)
            {
                return STR_WARNING_NOT_AVAILABLE_FOR_THIS_VERSION;
            }

            // Bluetooth master block from 501 to 520, including the warning codes mixed into it.
            if (ERR_BLUEMASTER_ADD_BLE_BASE_FAILED == uiError)
            {
                return STR_BLUEMASTER_ADD_BLE_BASE_FAILED;
            }
            if (ERR_BLUEMASTER_REMOVE_BLE_BASE_FAILED == uiError)
            {
                return STR_BLUEMASTER_REMOVE_BLE_BASE_FAILED;
            }
            if (ERR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES == uiError)
            {
                return STR_BLUEMASTER_STARTSCAN_INVALID_TARGET_SERVICES;
            }
            if (ERR_BLUEMASTER_WRONG_MODE_START_REQUEST == uiError)
            {
                return STR_WRONG_MODE_START_REQUEST;
            }
            // Warning 505 returns a text about a target service id that does not exist for
            // starting or stopping advertising.
            if (WARNING_BLUEMASTER_TARGET_MICROSERVICE_ID_NOT_EXIST == uiError)
            {
                return STR_TARGET_MICROSERVICE_ID_NOT_EXIST;
            }
            if (ERR_BLUEMASTER_UNHANDLED_INTERNAL_EXCEPTION == uiError)
            {
                return STR_UNHANDLED_INTERNAL_EXCEPTION;
            }
            if (WARNING_BLUEMASTER_SERVICE_START_REQUEST_WRONG_MODE == uiError)
            {
                return STR_SERVICE_START_REQUEST_WRONG_MODE;
            }
            // Warning 508 returns STR_SERVICE_START_REQUEST_WRONG_MODE, the same text as 507
            // above, so both give an identical message.
            if (WARNING_BLUEMASTER_SERVICE_STOP_REQUEST_WRONG_MODE == uiError)
            {
                return STR_SERVICE_START_REQUEST_WRONG_MODE;
            }
            if (ERR_BLUEMASTER_WRONG_MODE_STOP_REQUEST == uiError)
            {
                return STR_WRONG_MODE_STOP_REQUEST;
            }
            if (ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED == uiError)
            {
                return STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_CONNNECT_FAILED;
            }
            if (ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED == uiError)
            {
                return STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_AUTHENT_FAILED;
            }
            if (ERR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION == uiError)
            {
                return STR_BLUEMASTER_UNFOUND_ID_FOR_AUTHENTICATION;
            }
            // Warning 513 returns its own text about the service already being in the pool.
            if (WARNING_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID == uiError)
            {
                return STR_BLUEMASTER_THE_POOL_OF_MS_ALREADY_CONTAIN_TARGET_ID;
            }
            if (ERR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED == uiError)
            {
                return STR_BLUEMASTER_UNDERLAYER_MS_BLE_BASE_DISCONNNECT_FAILED;
            }
            if (ERR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID == uiError)
            {
                return STR_BLUEMASTER_UNFOUND_MS_BLEBASE_ID;
            }
            if (ERR_BLUEMASTER_WRONG_SEESIONID_TO_AUTHENT == uiError)
            {
                return STR_BLUEMASTER_WRONG_SEESIONID_TO_AUTHENT;
            }
            if (ERR_BLUEMASTER_NO_STREAMING == uiError)
            {
                return STR_BLUEMASTER_NO_STREAMING;
            }
            if (ERR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE == uiError)
            {
                return STR_BLUEMASTER_NOT_ENOUGHT_SCANNING_SERVICE;
            }
            if (ERR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE == uiError)
            {
                return STR_BLUEMASTER_TOO_MUCH_SCANNING_SERVICE;
            }
            if (ERR_BLUEMASTER_NO_BLE_BASE_ADDED == uiError)
            {
                return STR_BLUEMASTER_NO_BLE_BASE_ADDED;
            }

            // Service-management codes 601 to 603.
            if (ERR_MS_MANAGEMENT_INVALID_HOST == uiError)
            {
                return STR_MS_MANAGEMENT_INVALID_HOST;
            }
            if (ERR_MS_MANAGEMENT_INVALID_PORT == uiError)
            {
                return STR_MS_MANAGEMENT_INVALID_PORT;
            }
            if (ERR_MS_MANAGEMENT_NO_BASE_SERVICE_INFOS == uiError)
            {
                return STR_MS_MANAGEMENT_NO_BASE_SERVICE_INFOS;
            }

            // eRTLS block from 700 to 719; only 714 and 715 also have client twin checks.
            if (ERR_ERTLS_INVALID_PROJECT_CONFIGURATION == uiError)
            {
                return STR_ERTLS_INVALID_PROJECT_CONFIGURATION;
            }
            if (ERR_ERTLS_NO_LOCALIZATION_PROCESS == uiError)
            {
                return STR_ERTLS_NO_LOCALIZATION_PROCESS;
            }
            if (ERR_ERTLS_LOCALIZATION_STOP_FAIL == uiError)
            {
                return STR_ERTLS_LOCALIZATION_STOP_FAIL;
            }
            if (ERR_ERTLS_GRPC_EXCEPTION == uiError)
            {
                return STR_ERTLS_GRPC_EXCEPTION;
            }
            if (ERR_ERTLS_INVALID_BASE_REQUEST == uiError)
            {
                return STR_ERTLS_INVALID_BASE_REQUEST;
            }
            if (ERR_ERTLS_INVALID_CONFIG_REQUEST == uiError)
            {
                return STR_ERTLS_INVALID_CONFIG_REQUEST;
            }
            if (ERR_ERTLS_INVALID_ERTLS_REQUEST == uiError)
            {
                return STR_ERTLS_INVALID_ERTLS_REQUEST;
            }
            if (ERR_ERTLS_RAW_DATA_STREAMING_FAIL == uiError)
            {
                return STR_ERTLS_RAW_DATA_STREAMING_FAIL;
            }
            if (ERR_ERTLS_LOCALIZATION_ERROR == uiError)
            {
                return STR_ERTLS_LOCALIZATION_ERROR;
            }
            if (ERR_ERTLS_SEND_ERRORS == uiError)
            {
                return STR_ERTLS_SEND_ERRORS;
            }
            if (ERR_ERTLS_SEND_RESULTS == uiError)
            {
                return STR_ERTLS_SEND_RESULTS;
            }
            if (ERR_ERTLS_UKNOWN_PROJECT_ID == uiError)
            {
                return STR_ERTLS_UKNOWN_PROJECT_ID;
            }
            if (ERR_ERTLS_FAILED_TO_SAVE_PROJECT == uiError)
            {
                return STR_ERTLS_FAILED_TO_SAVE_PROJECT;
            }
            if (ERR_ERTLS_FILE_WRITE_ERROR == uiError)
            {
                return STR_ERTLS_FILE_WRITE_ERROR;
            }
            if (ERR_ERTLS_INVALID_FILE_PATH == uiError)
            {
                return STR_ERTLS_INVALID_FILE_PATH;
            }
            // Client twin check for an invalid file path, returning the same text as code 714.
            if (ErrorServiceHandlerClient.ERR_ERTLS_INVALID_FILE_PATH == uiError)
            {
                return STR_ERTLS_INVALID_FILE_PATH;
            }
            if (ERR_ERTLS_FILE_DOES_NOT_EXIST == uiError)
            {
                return STR_ERTLS_FILE_DOES_NOT_EXIST;
            }
            if (ErrorServiceHandlerClient.ERR_ERTLS_FILE_DOES_NOT_EXIST == uiError)
            {
                return STR_ERTLS_FILE_DOES_NOT_EXIST;
            }
            if (ERR_ERTLS_UNKNOWN_LOCALIZATION_PROJECT == uiError)
            {
                return STR_ERTLS_UNKNOWN_LOCALIZATION_PROJECT;
            }
            if (ERR_ERTLS_NO_UPLOAD_SIZE == uiError)
            {
                return STR_ERTLS_NO_UPLOAD_SIZE;
            }
            if (ERR_ERTLS_NO_FILE_UPLOAD_PACKETS == uiError)
            {
                return STR_ERTLS_NO_FILE_UPLOAD_PACKETS;
            }
            if (ERR_ERTLS_PARTIAL_FILE_UPLOAD == uiError)
            {
                return STR_ERTLS_PARTIAL_FILE_UPLOAD;
            }

            // Wirepas block. Codes 800 and 801 are each followed directly by their client twin,
            // while the twin for 802 comes after code 803.
            if (ERR_WIREPAS_NOT_STREAMING == uiError)
            {
                return STR_WIREPAS_NOT_STREAMING;
            }
            if (ErrorServiceHandlerClient.ERR_WIREPAS_NOT_STREAMING == uiError)
            {
                return STR_WIREPAS_NOT_STREAMING;
            }
            if (ERR_WIREPAS_NO_CANCELLATION_TOKEN == uiError)
            {
                return STR_WIREPAS_NO_CANCELLATION_TOKEN;
            }
            if (ErrorServiceHandlerClient.ERR_WIREPAS_NO_CANCELLATION_TOKEN == uiError)
            {
                return STR_WIREPAS_NO_CANCELLATION_TOKEN;
            }
            if (ERR_WIREPAS_SERVICE_NOT_LISTENING == uiError)
            {
                return STR_WIREPAS_SERVICE_NOT_LISTENING;
            }
            if (ERR_WIREPAS_NO_MQTT_CONTROLLER == uiError)
            {
                return STR_WIREPAS_NO_MQTT_CONTROLLER;
            }
            // Client twin check for the not-listening code, placed after code 803 but returning
            // the same text as 802.
            if (ErrorServiceHandlerClient.ERR_WIREPAS_SERVICE_NOT_LISTENING == uiError)
            {
                return STR_WIREPAS_SERVICE_NOT_LISTENING;
            }

            // Feature-authorization codes 900 to 903, one text each.
            if (ERR_AUTH_UNAUTHORIZED_FEATURE == uiError)
            {
                return STR_AUTH_UNAUTHORIZED_FEATURE;
            }
            if (ERR_AUTH_NO_FEATURE_SPECIFIED == uiError)
            {
                return STR_AUTH_NO_FEATURE_SPECIFIED;
            }
            if (ERR_AUTH_NO_FEATURE_FOUND == uiError)
            {
                return STR_AUTH_NO_FEATURE_FOUND;
            }
            if (ERR_AUTH_FEATURE_EXPIRED == uiError)
            {
                return STR_AUTH_FEATURE_EXPIRED;
            }

            // Data-flow base codes 1100 to 1111. The busy-acquiring check (1108) comes before the
            // Wirepas send checks (1106, 1107), which does not change any result.
            if(ERR_DATAFLOW_BASE_NO_ACQUISITION_SESSION == uiError)
            {
                return STR_DATAFLOW_BASE_NO_ACQUISITION_SESSION;
            }
            if (ERR_DATAFLOW_BASE_NO_WIREPAS_CONFIG == uiError)
            {
                return STR_DATAFLOW_BASE_NO_WIREPAS_CONFIG;
            }
            if (ERR_DATAFLOW_BASE_INVALID_MQTT_HOSTNAME == uiError)
            {
                return STR_DATAFLOW_BASE_INVALID_MQTT_HOSTNAME;
            }
            if (ERR_DATAFLOW_BASE_INVALID_MQTT_PORT == uiError)
            {
                return STR_DATAFLOW_BASE_INVALID_MQTT_PORT;
            }
            if(ERR_DATAFLOW_BASE_NO_COMMAND_RESPONSE_STREAM == uiError)
            {
                return STR_DATAFLOW_BASE_NO_COMMAND_RESPONSE_STREAM;
            }
            if(ERR_DATAFLOW_BASE_BLE_BUSY_SENDING_COMMANDS == uiError)
            {
                return STR_DATAFLOW_BASE_BLE_BUSY_SENDING_COMMANDS;
            }
            if(ERR_DATAFLOW_BASE_BLE_BUSY_ACQUIRING_DATA == uiError)
            {
                return STR_DATAFLOW_BASE_BLE_BUSY_ACQUIRING_DATA;
            }
            if(ERR_DATAFLOW_BASE_WIREPAS_SEND_COMMAND_ERROR == uiError)
            {
                return STR_DATAFLOW_BASE_WIREPAS_SEND_COMMAND_ERROR;
            }
            if(ERR_DATAFLOW_BASE_WIREPAS_EMPTY_COMMAND == uiError)
            {
                return STR_DATAFLOW_BASE_WIREPAS_EMPTY_COMMAND;
            }
            if(ERR_DATAFLOW_BASE_CONNECTOR_AVAILABILITY_TIMEOUT == uiError)
            {
                return STR_DATAFLOW_BASE_CONNECTOR_AVAILABILITY_TIMEOUT;
            }
            if(ERR_DATAFLOW_BASE_NO_COMMANDS == uiError)
            {
                return STR_DATAFLOW_BASE_NO_COMMANDS;
            }
            if(ERR_DATAFLOW_BASE_ALREADY_NOT_LISTENING_RESPONSES == uiError)
            {
                return STR_DATAFLOW_BASE_ALREADY_NOT_LISTENING_RESPONSES;
            }

            // Data-flow master codes 1200 to 1213, tested in code order.
            if(ERR_DATAFLOW_MASTER_UNFOUND_MS_BASE_ID == uiError)
            {
                return STR_DATAFLOW_MASTER_UNFOUND_MS_BASE_ID;
            }
            if(ERR_DATAFLOW_MASTER_NO_SERVICE_ID == uiError)
            {
                return STR_DATAFLOW_MASTER_NO_SERVICE_ID;
            }
            if(ERR_DATAFLOW_MASTER_NO_WIREPAS_SERVICE == uiError)
            {
                return STR_DATAFLOW_MASTER_NO_WIREPAS_SERVICE;
            }
            if(ERR_DATAFLOW_MASTER_NO_BLE_SERVICE == uiError)
            {
                return STR_DATAFLOW_MASTER_NO_BLE_SERVICE;
            }
            if(ERR_DATAFLOW_MASTER_NO_COMMANDS == uiError)
            {
                return STR_DATAFLOW_MASTER_NO_COMMANDS;
            }
            if(ERR_DATAFLOW_MASTER_EMPTY_TARGET_MAC_ADDRESS == uiError)
            {
                return STR_DATAFLOW_MASTER_EMPTY_TARGET_MAC_ADDRESS;
            }
            if(ERR_DATAFLOW_MASTER_EMPTY_REQUEST_ID == uiError)
            {
                return STR_DATAFLOW_MASTER_EMPTY_REQUEST_ID;
            }
            if(ERR_DATAFLOW_MASTER_EMPTY_COMMAND == uiError)
            {
                return STR_DATAFLOW_MASTER_EMPTY_COMMAND;
            }
            if(ERR_DATAFLOW_MASTER_DEVICE_NOT_DETECTED == uiError)
            {
                return STR_DATAFLOW_MASTER_DEVICE_NOT_DETECTED;
            }
            if(ERR_DATAFLOW_MASTER_EMPTY_MICROSERVICE_ID == uiError)
            {
                return STR_DATAFLOW_MASTER_EMPTY_MICROSERVICE_ID;
            }
            if(ERR_DATAFLOW_MASTER_POOL_ITEM_NOT_INITIALIZED == uiError)
            {
                return STR_DATAFLOW_MASTER_POOL_ITEM_NOT_INITIALIZED;
            }
            if(ERR_DATAFLOW_MASTER_COMMAND_MAX_RETRY == uiError)
            {
                return STR_DATAFLOW_MASTER_COMMAND_MAX_RETRY;
            }
            if(ERR_DATAFLOW_MASTER_COMMAND_UNSUPPORTED_TECHNOLOGY == uiError)
            {
                return STR_DATAFLOW_MASTER_COMMAND_UNSUPPORTED_TECHNOLOGY;
            }
            if(ERR_DATAFLOW_MASTER_FAILED_START_STREAMING == uiError)
            {
                return STR_DATAFLOW_MASTER_FAILED_START_STREAMING;
            }

            // JALNOTOR Bluetooth communication codes 1301 to 1312, tested in code order.
            if(ERR_JALNOTOR_BLE_COMMUNICATION_UNHANDLED_EXCEPTION == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_UNHANDLED_EXCEPTION;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STARTED == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STARTED;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STOPPED == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_SCANNER_ALREADY_STOPPED;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_CONNECT_MAC_NOT_FOUND == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_CONNECT_MAC_NOT_FOUND;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_SEND_COMMAND_ERROR == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_SEND_COMMAND_ERROR;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_SERVICE == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_SERVICE;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_CHARACTERISTICS == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_UNFOUND_NORDIC_CHARACTERISTICS;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_CANNOT_WRITE_ON_NORDIC_TX == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_CANNOT_WRITE_ON_NORDIC_TX;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_NORDIC_UART_UNITIALIZED == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_NORDIC_UART_UNITIALIZED;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_NOT_CONNECTED == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_NOT_CONNECTED;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_CONNECT_ERROR == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_CONNECT_ERROR;
            }
            if(ERR_JALNOTOR_BLE_COMMUNICATION_DISCONNECT_ERROR == uiError)
            {
                return STR_JALNOTOR_BLE_COMMUNICATION_DISCONNECT_ERROR;
            }

            // Tag-set codes 1401 to 1410, tested in code order.
            if(ERR_TAGSET_NO_FIRMWARE_VERSION == uiError)
            {
                return STR_TAGSET_NO_FIRMWARE_VERSION;
            }
            if(ERR_TAGSET_NO_FIRMWARE_FORMAT == uiError)
            {
                return STR_TAGSET_NO_FIRMWARE_FORMAT;
            }
            if(ERR_TAGSET_NO_HARDWARE_FORMAT == uiError)
            {
                return STR_TAGSET_NO_HARDWARE_FORMAT;
            }
            if(ERR_TAGSET_NO_DEFAULT_CONFIGURATION == uiError)
            {
                return STR_TAGSET_NO_DEFAULT_CONFIGURATION;
            }
            if(ERR_TAGSET_WRONG_TAG_CONFIGURATION == uiError)
            {
                return STR_TAGSET_WRONG_TAG_CONFIGURATION;
            }
            if(ERR_TAGSET_NO_DEFAULT_VARIABLE == uiError)
            {
                return STR_TAGSET_NO_DEFAULT_VARIABLE;
            }
            if(ERR_TAGSET_NO_VARIABLES == uiError)
            {
                return STR_TAGSET_NO_VARIABLES;
            }
            if(ERR_TAGSET_INVALID_TAG_VARIABLES == uiError)
            {
                return STR_TAGSET_INVALID_TAG_VARIABLES;
            }
            if(ERR_TAGSET_NO_OUTPUT_FIELDS == uiError)
            {
                return STR_TAGSET_NO_OUTPUT_FIELDS;
            }
            if(ERR_TAGSET_INVALID_PRODUCTION_FILE == uiError)
            {
                return STR_TAGSET_INVALID_PRODUCTION_FILE;
            }

            // Connect-layer codes 1500 to 1507, the last block tested.
            if(ERR_JALNOTOR_CONNECT_LAYER_EMPTY_REQUEST == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_EMPTY_REQUEST;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_NO_TARGET_MICROSERVICES == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_NO_TARGET_MICROSERVICES;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_NO_MASTER_CLIENT == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_NO_MASTER_CLIENT;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_EMPTY_ENDPOINT == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_EMPTY_ENDPOINT;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_UNKNOWN_API == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_UNKNOWN_API;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_INCORRECT_METHOD == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_INCORRECT_METHOD;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_INCORRECT_PROTOCOL == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_INCORRECT_PROTOCOL;
            }
            if(ERR_JALNOTOR_CONNECT_LAYER_AUTH_FAILED == uiError)
            {
                return STR_JALNOTOR_CONNECT_LAYER_AUTH_FAILED;
            }

            // Reached by any code with no branch, including 1, 24, 101 and the 1001 to 1008 range,
            // as well as any number outside the defined ranges. For example, getErrorMessage(9999)
            // returns "An unknown error occured".
            return STR_UNKNOWN_ERROR;
        }
    }
}
