/*
 * Parses and builds the header of one NDEF record: the flag byte, the type length, the payload
 * length in its one-byte short form or four-byte long form, and the optional id length.
 * updateHeader fills the fields from raw bytes, the getters and setters read or change them, and
 * getFormattedHeader writes them back in the same layout. The SR and IL flags decide how many
 * bytes are read and how many are written. The type, id and payload bytes are copied but not
 * decoded.
 */
namespace SyvoMex.Tools.Nfc
{
    class NDefHeaderFormatter
    {
        private const int MAX_PAYLOAD_LENGTH = 4;
        private const int MAX_NDEF_LENGTH = 9;
        private const int MAX_BASE_MESSAGE_BUFFER = 8092;

        /// <summary>
        /// The flag byte follows the NDEF layout: MB 0x80, ME 0x40, CF 0x20, SR 0x10, IL 0x08, and
        /// TNF in the low three bits.
        /// </summary>
        private byte m_ucHeader;
        private byte m_ucTypeLength;
        private byte m_ucIdLength;

        /// <summary>
        /// Number of header bytes consumed by the last updateHeader call, reported by
        /// getNdefLength.
        /// </summary>
        private byte m_ulNdefLength;

        /// <summary>
        /// The payload length is stored most significant byte first; the short form uses only index
        /// 3.
        /// </summary>
        private byte[] m_ucPayloadLength = new byte[MAX_PAYLOAD_LENGTH];
        private byte[] m_pRawMessage = new byte[MAX_BASE_MESSAGE_BUFFER];

        public bool updateHeader(byte[] _pucData)
        {
            if (_pucData == null)
            {
                return false;
            }

            // Input larger than the internal buffer is rejected before any field changes.
            if (_pucData.Length > MAX_BASE_MESSAGE_BUFFER)
            {
                return false;
            }

            m_ulNdefLength = 0;
            for (int i = 0; i < _pucData.Length; i++)
            {
                m_pRawMessage[i] = _pucData[i];
            }

            m_ucHeader = m_pRawMessage[m_ulNdefLength];
            m_ulNdefLength++;
            m_ucTypeLength = m_pRawMessage[m_ulNdefLength];
            m_ulNdefLength++;

            // Example: bytes D1 01 0A give header 0xD1, which sets MB, ME and SR with TNF 1. They
            // then give type length 1 and a one-byte payload length of 10, leaving m_ulNdefLength
            // at 3. With SR clear, the next four bytes are read instead.
            if (getSR())
            {
                m_ucPayloadLength[3] = m_pRawMessage[m_ulNdefLength];
                // Upper bytes are cleared so that reading all four bytes after setSR(false) gives
                // the same value.
                m_ucPayloadLength[2] = 0;
                m_ucPayloadLength[1] = 0;
                m_ucPayloadLength[0] = 0;
                m_ulNdefLength++;
            }
            else
            {
                for (int i = 0; i < MAX_PAYLOAD_LENGTH; i++)
                {
                    m_ucPayloadLength[i] = m_pRawMessage[i + m_ulNdefLength];
                }
                m_ulNdefLength += MAX_PAYLOAD_LENGTH;
            }

            // The id length byte is present only when IL is set; otherwise m_ucIdLength keeps its
            // previous value.
            if (getIL())
            {
                m_ucIdLength = m_pRawMessage[m_ulNdefLength];
                m_ulNdefLength++;
            }

            return true;
        }

        public bool getMB()
        {
            int iMaskbit = (m_ucHeader & 0x80);
            if (0x80 != iMaskbit) return false;
            return true;
        }

        public void setMB(bool _bValue)
        {
            if (_bValue)
            {
                m_ucHeader |= 0x80;
            }
            else
            {
                m_ucHeader &= 0x7F;
            }
        }

        public bool getME()
        {
            int iMaskbit = (m_ucHeader & 0x40);
            if (0x40 != iMaskbit) return false;
            return true;
        }

        public void setME(bool _bValue)
        {
            if (_bValue)
            {
                m_ucHeader |= 0x40;
            }
            else
            {
                m_ucHeader &= 0xBF;
            }
        }

        public bool getCF()
        {
            int iMaskbit = (m_ucHeader & 0x20);
            if (0x20 != iMaskbit) return false;
            return true;
        }

        public bool getSR()
        {
            int iMaskbit = (m_ucHeader & 0x10);
            if (0x10 != iMaskbit) return false;
            return true;
        }

        public void setSR(bool _bValue)
        {
            if (_bValue)
            {
                m_ucHeader |= 0x10;
            }
            else
            {
                m_ucHeader &= 0xEF;
            }
        }

        public bool getIL()
        {
            int iMaskbit = (m_ucHeader & 0x08);
            if (0x08 != iMaskbit) return false;
            return true;
        }

        /// <summary>
        /// Adding the three masked bits equals masking with 0x07. The result is a value from 0 to 7
        /// that matches the TNF constants in NdefConstants.
        /// </summary>
        public int getTNF()
        {
            return ((m_ucHeader & 0x04) + (m_ucHeader & 0x02) + (m_ucHeader & 0x01));
        }

        public void setTNF(int _iValue)
        {
            // Only the low three bits are kept, so 9 becomes 1. Clearing just the TNF bits before
            // the OR preserves the other five flags.
            int iTnf = _iValue & 0x07;

            m_ucHeader &= 0xF8;
            m_ucHeader |= (byte)iTnf;
        }

        public byte getTypeLength()
        {
            return m_ucTypeLength;
        }

        public void setTypeLength(byte _ucValue)
        {
            m_ucTypeLength = _ucValue;
        }

        public long getPayloadLength()
        {
            if (getSR())
            {
                return m_ucPayloadLength[3];
            }

            // Example: bytes 00 00 01 2C give 0x01 << 8 plus 0x2C, which is 300.
            return (m_ucPayloadLength[3] + (m_ucPayloadLength[2] << 8) + (m_ucPayloadLength[1] << 16) + (m_ucPayloadLength[0] << 24));
        }

        public void setPayloadLength(long _ulPayloadLength)
        {
            // The short-record flag is chosen from the value: lengths up to 255 use the one-byte
            // form and larger ones the four-byte form. The SR bit in m_ucHeader changes as a side
            // effect.
            if (_ulPayloadLength > 0xFF)
            {
                setSR(false);
            }
            else
            {
                setSR(true);
            }

            if (getSR())
            {
                m_ucPayloadLength[3] = (byte)(_ulPayloadLength & 0x000000FF);
            }
            else
            {
                // Example: 300 is 0x012C and is stored as 00 00 01 2C from index 0 to 3. Bits
                // above 32 are lost.
                m_ucPayloadLength[3] = (byte)(_ulPayloadLength & 0x000000FF);
                m_ucPayloadLength[2] = (byte)((_ulPayloadLength >> 8) & 0x000000FF);
                m_ucPayloadLength[1] = (byte)((_ulPayloadLength >> 16) & 0x000000FF);
                m_ucPayloadLength[0] = (byte)((_ulPayloadLength >> 24) & 0x000000FF);
            }
        }

        public byte getIdLength()
        {
            return m_ucIdLength;
        }

        public int getNdefLength()
        {
            return m_ulNdefLength;
        }

        /// <summary>
        /// Size of the scratch array that getFormattedHeader fills; the returned header is usually
        /// shorter.
        /// </summary>
        public int getMaxNdefLength()
        {
            return MAX_NDEF_LENGTH;
        }

        public byte[] getFormattedHeader()
        {
            int iLength = 0;
            byte[] formattedHeader = new byte[MAX_NDEF_LENGTH];
            for (int i = 0; i < MAX_NDEF_LENGTH; i++)
            {
                formattedHeader[i] = 0;
            }

            // Bytes are written in the order updateHeader reads them, so parsing a formatted
            // header gives the same fields back.
            formattedHeader[iLength] = m_ucHeader;
            iLength++;
            formattedHeader[iLength] = m_ucTypeLength;
            iLength++;
            if (!getSR())
            {
                // The long form writes index 0 first, the most significant byte, matching
                // getPayloadLength.
                formattedHeader[iLength] = m_ucPayloadLength[0];
                iLength++;
                formattedHeader[iLength] = m_ucPayloadLength[1];
                iLength++;
                formattedHeader[iLength] = m_ucPayloadLength[2];
                iLength++;
                formattedHeader[iLength] = m_ucPayloadLength[3];
                iLength++;
            }
            else
            {
                formattedHeader[iLength] = m_ucPayloadLength[3];
                iLength++;
            }

            if (getIL())
            {
                formattedHeader[iLength] = m_ucIdLength;
                iLength++;
            }

            // Only the bytes actually written are returned: 3 for a short record without an id
            // length, up to 7 for a long record with one.
            byte[] retFormattedHeader = new byte[iLength];
            for (int i = 0; i < iLength; i++)
            {
                retFormattedHeader[i] = formattedHeader[i];
            }

            return retFormattedHeader;
        }
    }
}
