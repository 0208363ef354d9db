// Stands in for Android.Nfc.Tag (Mono.Android): a tag in the phone's field. It holds the memory
// of a two-sector tag (256 pages of 4 bytes each), so tests and runs present a tag made from hex
// and read back what was written.
using System;
using System.Text;
using Android.OS;

namespace Android.Nfc
{
    public class Tag : IParcelable
    {
        public const int PagesPerSector = 256;

        // User pages: sector 0 from page 4 to page 223, then sector 1 from page 0, the order in
        // which the app reads and writes them.
        private const int FirstUserPage = 4;
        private const int LastUserPageSector0 = 223;
        public const int UserBytes = (LastUserPageSector0 + 1 - FirstUserPage + PagesPerSector) * 4;

        // Both sectors, one after the other.
        internal readonly byte[] Memory = new byte[2 * PagesPerSector * 4];

        // Sector chosen by the last sector select; the tag powers up in sector 0.
        internal int Sector;

        /// <summary>
        /// Taken out of the field: every further call on the tag throws TagLostException.
        /// </summary>
        public bool Removed { get; set; }

        /// <summary>
        /// False: a tag of another technology, which MifareUltralight.Get does not take.
        /// </summary>
        public bool Ultralight { get; set; } = true;

        /// <summary>
        /// A blank tag whose user pages start with the given bytes (hex).
        /// </summary>
        public static Tag FromUserHex(string hex)
        {
            if (hex.Length % 2 != 0 || hex.Length / 2 > UserBytes)
            {
                throw new ArgumentException("User pages hold at most " + UserBytes + " whole bytes.", nameof(hex));
            }

            var tag = new Tag();
            for (int i = 0; i < hex.Length / 2; i++)
            {
                tag.Memory[UserIndex(i)] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return tag;
        }

        /// <summary>
        /// The bytes of the user pages as hex, the first byteCount of them (all by default).
        /// </summary>
        public string ReadUserHex(int byteCount = UserBytes)
        {
            var hex = new StringBuilder(byteCount * 2);
            for (int i = 0; i < byteCount; i++)
            {
                hex.Append(Memory[UserIndex(i)].ToString("X2"));
            }
            return hex.ToString();
        }

        private static int UserIndex(int userByte)
        {
            int page = userByte / 4 + FirstUserPage;
            if (page > LastUserPageSector0)
            {
                page += PagesPerSector - LastUserPageSector0 - 1;
            }
            return page * 4 + userByte % 4;
        }
    }
}
