// Stands in for Android.Nfc.Tech.MifareUltralight (Mono.Android): page reads and writes and the
// sector select of a two-sector tag, on the memory the Tag holds.
using System;
using Java.IO;

namespace Android.Nfc.Tech
{
    public class MifareUltralight
    {
        private const byte ACK = 0x0A;
        private const byte NAK = 0x00;

        private readonly Tag tag;
        private bool sectorSelectStarted;

        private MifareUltralight(Tag tag)
        {
            this.tag = tag;
        }

        public static MifareUltralight Get(Tag tag) => tag == null || !tag.Ultralight ? null : new MifareUltralight(tag);

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            if (tag.Removed)
            {
                throw new TagLostException();
            }
            IsConnected = true;
            tag.Sector = 0;
        }

        public void Close()
        {
            IsConnected = false;
            sectorSelectStarted = false;
        }

        /// <summary>
        /// Reads 4 pages (16 bytes) of the selected sector, rolling over at its end.
        /// </summary>
        public byte[] ReadPages(int pageOffset)
        {
            CheckPage(pageOffset);
            var data = new byte[16];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = tag.Memory[Offset((pageOffset * 4 + i) % (Tag.PagesPerSector * 4))];
            }
            return data;
        }

        public void WritePage(int pageOffset, byte[] data)
        {
            CheckPage(pageOffset);
            if (data == null || data.Length != 4)
            {
                throw new ArgumentException("A page holds 4 bytes.", nameof(data));
            }
            Array.Copy(data, 0, tag.Memory, Offset(pageOffset * 4), 4);
        }

        /// <summary>
        /// Knows the sector select: C2 FF is acknowledged, then the packet whose first byte is
        /// the sector switches to it and, as on the tag, gets no answer (the call fails).
        /// Anything else is refused with a NAK.
        /// </summary>
        public byte[] Transceive(byte[] data)
        {
            CheckPage(0);
            bool secondPacket = sectorSelectStarted;
            sectorSelectStarted = false;

            if (data.Length == 2 && data[0] == 0xC2 && data[1] == 0xFF)
            {
                sectorSelectStarted = true;
                return new[] { ACK };
            }
            if (secondPacket && data.Length == 4 && data[0] < 2)
            {
                tag.Sector = data[0];
                throw new IOException("Transceive failed");
            }
            return new[] { NAK };
        }

        private int Offset(int sectorByte) => tag.Sector * Tag.PagesPerSector * 4 + sectorByte;

        private void CheckPage(int pageOffset)
        {
            if (tag.Removed)
            {
                throw new TagLostException();
            }
            if (!IsConnected)
            {
                throw new InvalidOperationException("Not connected.");
            }
            if (pageOffset < 0 || pageOffset >= Tag.PagesPerSector)
            {
                throw new IndexOutOfRangeException("page out of range: " + pageOffset);
            }
        }
    }
}
