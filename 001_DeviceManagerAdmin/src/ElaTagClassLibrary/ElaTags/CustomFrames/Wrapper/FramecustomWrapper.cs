using System.Collections.Generic;
using System.Linq;
using SyvoMex.Crypto.Utils;

namespace ElaTagClassLibrary.ElaTags.CustomFrames.Wrapper
{
    /// <summary>
    /// Reads a custom frame given as hex text. Its bytes: presence, advertising type, flags (the
    /// codes of CustomFrameText), then the advertising blocks, a 00 byte, then the scan-response
    /// blocks. A block is a BLE AD structure: its length (type and data), its AD type, then its data
    /// codes. "01 04 06 03 FF 20 21 00 02 09 E1" is presence 1, type 4, flags 6, one advertising
    /// block FF [20 21] and one scan-response block 09 [E1].
    /// </summary>
    public static class FramecustomWrapper
    {
        public static Framecustom unwrap(string value)
        {
            byte[] bytes = ConversionTools.ToByteArray(value.Replace(" ", ""));
            var frame = new Framecustom { presence = bytes[0], advType = bytes[1], flags = bytes[2] };
            var blocks = frame.advertising;
            for (int i = 3; i < bytes.Length;)
            {
                int length = bytes[i++];
                if (length == 0)
                {
                    blocks = frame.scanResponse;
                    continue;
                }
                blocks.Add(new FramecustomBlock { type = bytes[i], data = bytes.Skip(i + 1).Take(length - 1).Select(b => (int)b).ToList() });
                i += length;
            }
            return frame;
        }
    }

    public class Framecustom
    {
        public int presence { get; set; }
        public int advType { get; set; }
        public int flags { get; set; }
        public List<FramecustomBlock> advertising { get; } = new List<FramecustomBlock>();
        public List<FramecustomBlock> scanResponse { get; } = new List<FramecustomBlock>();
    }

    public class FramecustomBlock
    {
        public int type { get; set; }
        public List<int> data { get; set; }
        /// <summary>
        /// Bytes the block takes in its 31-byte frame: length, type and data.
        /// </summary>
        public int size => data.Count + 2;
    }
}
