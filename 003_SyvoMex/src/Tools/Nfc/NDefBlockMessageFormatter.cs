using System.Collections.Generic;
using System.Text;

namespace SyvoMex.Tools.Nfc
{
    /// <summary>
    /// Builds an NFC buffer from blocks: the start marker, the NDEF message length (one byte, or
    /// 0xFF and two bytes from 255 on), one MIME record per block, the first flagged MB and the
    /// last ME, then the stop marker.
    /// </summary>
    class NDefBlockMessageFormatter
    {
        private readonly List<KeyValuePair<string, byte[]>> m_Blocks = new List<KeyValuePair<string, byte[]>>();

        /// <summary>
        /// A text configuration goes as UTF-8 in an "r/json" record.
        /// </summary>
        public void addNdefBlock(string configuration)
        {
            m_Blocks.Add(new KeyValuePair<string, byte[]>(NdefConstants.STR_APP_KEY, Encoding.UTF8.GetBytes(configuration)));
        }

        /// <summary>
        /// A raw configuration goes in an "r/eson" record.
        /// </summary>
        public void addNdefBlock(byte[] configuration)
        {
            m_Blocks.Add(new KeyValuePair<string, byte[]>(NdefConstants.STR_APP_KEY_ELASON, configuration));
        }

        public byte[] getFormattedNfcBuffer()
        {
            List<byte> message = new List<byte>();
            for (int i = 0; i < m_Blocks.Count; i++)
            {
                byte[] type = Encoding.ASCII.GetBytes(m_Blocks[i].Key);
                NDefHeaderFormatter header = new NDefHeaderFormatter();
                header.setMB(i == 0);
                header.setME(i == m_Blocks.Count - 1);
                header.setTNF(NdefConstants.TNF_MIME);
                header.setTypeLength((byte)type.Length);
                header.setPayloadLength(m_Blocks[i].Value.Length);
                message.AddRange(header.getFormattedHeader());
                message.AddRange(type);
                message.AddRange(m_Blocks[i].Value);
            }

            List<byte> buffer = new List<byte>() { NdefConstants.START_NDEF_FRAME };
            if (message.Count < 0xFF)
            {
                buffer.Add((byte)message.Count);
            }
            else
            {
                buffer.AddRange(new byte[] { 0xFF, (byte)(message.Count >> 8), (byte)message.Count });
            }
            buffer.AddRange(message);
            buffer.Add(NdefConstants.STOP_NDEF_FRAME);
            return buffer.ToArray();
        }
    }
}
