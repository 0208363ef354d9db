// Stands in for Android.Nfc.NfcAdapter (Mono.Android): the phone's NFC radio. A test or run
// presents a Tag with Present; the reader-mode callback of the activity gets it.
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Nfc
{
    [System.Flags]
    public enum NfcReaderFlags
    {
        NfcA = 1,
        SkipNdefCheck = 128,
    }

    public class NfcAdapter
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";

        private IReaderCallback readerCallback;

        /// <summary>
        /// The phone's adapter; null stands for a phone without NFC.
        /// </summary>
        public static NfcAdapter Default { get; set; } = new NfcAdapter();

        /// <summary>
        /// Whether the user has switched NFC on.
        /// </summary>
        public bool IsEnabled { get; set; } = true;

        public static NfcAdapter GetDefaultAdapter(Context context) => Default;

        public void EnableReaderMode(Activity activity, IReaderCallback callback, NfcReaderFlags flags, Bundle extras)
        {
            readerCallback = callback;
        }

        /// <summary>
        /// Brings the tag into the field: the reader-mode callback handles it, on the caller's
        /// thread. False when NFC is off or no activity is in reader mode.
        /// </summary>
        public bool Present(Tag tag)
        {
            if (!IsEnabled || readerCallback == null)
            {
                return false;
            }

            readerCallback.OnTagDiscovered(tag);
            return true;
        }

        public interface IReaderCallback
        {
            void OnTagDiscovered(Tag tag);
        }
    }

    public class TagLostException : Java.IO.IOException
    {
        public TagLostException() : base("Tag was lost.")
        {
        }
    }
}
