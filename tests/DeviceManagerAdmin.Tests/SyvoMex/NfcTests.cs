/*
 * Checks NdefHelper's framing of a payload into a tag buffer and NDefHeaderFormatter's reading and
 * writing of NDEF record headers, with every result compared as hex.
 */
using SyvoMex.Tools.Nfc;
using System;
using System.Linq;
using Xunit;

namespace DeviceManagerAdmin.Tests.SyvoMex
{
    public class NfcTests
    {
        private const string R_JSON = "722F6A736F6E";
        private const string R_ESON = "722F65736F6E";

        [Fact]
        public void FormattedBuffer_ShortJsonRecord()
        {
            // start, message length 11, MB|ME|SR|MIME, type length 6, payload length 2, type, "{}", stop
            Assert.Equal("030BD20602" + R_JSON + "7B7D" + "FE", NdefHelper.getFormattedBuffer("{}"));
        }

        [Fact]
        public void FormattedBufferElason_LongRecordAndLongMessageLength()
        {
            byte[] payload = Enumerable.Repeat((byte)0xAB, 300).ToArray();
            // 300 bytes exceed a one-byte length, so the record header is C2 with SR clear and a
            // four-byte payload length 0000012C. The message length 6 + 6 + 300 = 312 = 0x0138
            // does not fit in one byte either, so FF comes before it.
            string expected = "03FF0138" + "C2060000012C" + R_ESON + string.Concat(Enumerable.Repeat("AB", 300)) + "FE";
            Assert.Equal(expected, NdefHelper.getFormattedBufferElason(payload));
        }

        /// <summary>
        /// The first byte holds MB, ME, CF, SR, IL and a three-bit TNF. D1 = 1101 0001 sets MB, ME
        /// and SR with TNF 1. 1A = 0001 1010 sets SR and IL with TNF 2 and adds an id-length byte,
        /// making a 4-byte header.
        /// </summary>
        [Theory]
        [InlineData("D1010555", true, true, true, false, 1, 1, 5L, 0, 3)]
        [InlineData("C2060000012C", true, true, false, false, 2, 6, 300L, 0, 6)]
        [InlineData("1A020702", false, false, true, true, 2, 2, 7L, 2, 4)]
        public void HeaderFormatter_ReadsFlagsAndLengths(string hex, bool mb, bool me, bool sr, bool il,
            int tnf, int typeLength, long payloadLength, int idLength, int headerLength)
        {
            var header = new NDefHeaderFormatter();
            Assert.True(header.updateHeader(Convert.FromHexString(hex)));
            Assert.Equal(new[] { mb, me, sr, il }, new[] { header.getMB(), header.getME(), header.getSR(), header.getIL() });
            Assert.Equal(tnf, header.getTNF());
            Assert.Equal(typeLength, header.getTypeLength());
            Assert.Equal(payloadLength, header.getPayloadLength());
            Assert.Equal(idLength, header.getIdLength());
            Assert.Equal(headerLength, header.getNdefLength());
        }

        [Fact]
        public void HeaderFormatter_WritesFlagsAndLengthForm()
        {
            var header = new NDefHeaderFormatter();
            Assert.False(header.updateHeader(null));
            header.setMB(true);
            header.setME(true);
            header.setTNF(9);
            header.setTypeLength(6);
            header.setPayloadLength(300);
            // Only the low three bits of TNF 9 are kept, giving 1 and the byte C1; a payload of
            // 300 takes the long four-byte length.
            Assert.Equal("C1060000012C", Convert.ToHexString(header.getFormattedHeader()));

            header.setME(false);
            header.setPayloadLength(20);
            // A payload of 20 fits in one byte, so SR is set again: 91 with ME clear, and the
            // length 14.
            Assert.Equal("910614", Convert.ToHexString(header.getFormattedHeader()));
        }
    }
}
