/*
 * The fields are static readonly rather than const and are computed when the type initialises,
 * from the base constants. A change to a base code therefore moves its client code with it.
 * Because they are not constants, these values cannot be used as switch case labels.
 */
namespace SyvoMex.Error
{
    /// <summary>
    /// Codes raised on the client side for failures the service also knows: each is its
    /// ErrorServiceHandlerBase code plus 10000, and getErrorMessage gives both the same message.
    /// </summary>
    public class ErrorServiceHandlerClient
    {
        /// <summary>
        /// The addition is done in uint: a base code of 5 becomes 10005. Client codes therefore
        /// stay apart from any base code under 10000.
        /// </summary>
        private const uint CLIENT_OFFSET = 10000;

        /// <summary>
        /// Each field adds the offset to the base constant of the same name, so the two lists line
        /// up one to one.
        /// </summary>
        public static readonly uint ERR_UNHANDLED_EXCEPTION = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_UNHANDLED_EXCEPTION;
        public static readonly uint ERR_INVALID_HOST_ADDRESS = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_INVALID_HOST_ADDRESS;
        public static readonly uint ERR_INVALID_PORT_VALUE = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_INVALID_PORT_VALUE;
        public static readonly uint ERR_INVALID_LOGIN = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_INVALID_LOGIN;
        public static readonly uint ERR_INVALID_CERTIFICATE = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_INVALID_CERTIFICATE;
        public static readonly uint ERR_INVALID_PASSWORD = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_INVALID_PASSWORD;
        public static readonly uint ERR_CLIENT_NOT_CONNECTED = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_CLIENT_NOT_CONNECTED;
        public static readonly uint ERR_STREAMING_THREAD_ALREADY_STARTED = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_STREAMING_THREAD_ALREADY_STARTED;
        public static readonly uint ERR_LICENCE_MAX_INSTANCE_REACHED = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_LICENCE_MAX_INSTANCE_REACHED;
        public static readonly uint ERR_LICENCE_MIN_INSTANCE_REACHED = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_LICENCE_MIN_INSTANCE_REACHED;
        public static readonly uint ERR_TIME_OUT = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_TIME_OUT;
        public static readonly uint ERR_ERTLS_INVALID_FILE_PATH = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_ERTLS_INVALID_FILE_PATH;
        public static readonly uint ERR_ERTLS_FILE_DOES_NOT_EXIST = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_ERTLS_FILE_DOES_NOT_EXIST;
        public static readonly uint ERR_WIREPAS_NOT_STREAMING = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_WIREPAS_NOT_STREAMING;
        public static readonly uint ERR_WIREPAS_NO_CANCELLATION_TOKEN = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_WIREPAS_NO_CANCELLATION_TOKEN;
        public static readonly uint ERR_WIREPAS_SERVICE_NOT_LISTENING = CLIENT_OFFSET + ErrorServiceHandlerBase.ERR_WIREPAS_SERVICE_NOT_LISTENING;
    }
}
