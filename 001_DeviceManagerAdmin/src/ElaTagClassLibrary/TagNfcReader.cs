using System;
using System.Collections.Generic;
using System.Text;
using ElaTagClassLibrary.ElaTags.Bluetooth;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using ElaTagClassLibrary.ElaTags.Elason.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyvoMex.Crypto.Utils;

namespace ElaTagClassLibrary
{
    /// <summary>
    /// Reads the hex text of a tag's pages, as NfcFragment.ReadTag sends it with READING_TAG, into
    /// the tag's model. Pages 0-3 come first; page 4 starts the NDEF message that the Droid Tools
    /// write: 03, its length (one byte, or FF and two bytes), then the "r/eson" or "r/json" records
    /// holding the tag's JSON, one record or two (configuration, then values).
    /// </summary>
    public static class TagNfcReader
    {
        private const int FIRST_USER_BYTE = 16;
        private const byte NDEF_MESSAGE = 0x03;
        private const byte FLAG_ME = 0x40;
        private const byte FLAG_SR = 0x10;
        private const byte FLAG_IL = 0x08;

        /// <summary>
        /// The model that the JSON's title names, else by record: TagElasonBase for "r/eson",
        /// TagBleValues for two records, TagBle for one. Null for a tag holding no such JSON.
        /// </summary>
        public static TagBase read(string hex)
        {
            try
            {
                var records = readRecords(ConversionTools.ToByteArray(hex));
                string json = Encoding.UTF8.GetString(records[0].Value);
                TagBase tag = TagBleFactory.getInstance().createInstance(JObject.Parse(json).Value<string>("title"));
                if (tag == null)
                {
                    tag = records[0].Key == "r/eson" ? new TagElasonBase() : records.Count > 1 ? new TagBleValues() : (TagBase)new TagBle();
                }
                JsonConvert.PopulateObject(json, tag, TagBase.SETTINGS);
                if (records.Count > 1)
                {
                    tag.values = JObject.Parse(Encoding.UTF8.GetString(records[1].Value));
                }
                return tag;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The records' types and payloads; throws when page 4 starts no NDEF message or a record
        /// runs past the pages read.
        /// </summary>
        private static List<KeyValuePair<string, byte[]>> readRecords(byte[] data)
        {
            int pos = FIRST_USER_BYTE;
            if (data[pos++] != NDEF_MESSAGE)
            {
                throw new FormatException("No NDEF message");
            }
            pos += data[pos] == 0xFF ? 3 : 1;

            var records = new List<KeyValuePair<string, byte[]>>();
            byte flags;
            do
            {
                flags = data[pos++];
                int typeLength = data[pos++];
                int payloadLength = (flags & FLAG_SR) != 0 ? data[pos++]
                    : (data[pos++] << 24) | (data[pos++] << 16) | (data[pos++] << 8) | data[pos++];
                int idLength = (flags & FLAG_IL) != 0 ? data[pos++] : 0;
                string type = Encoding.ASCII.GetString(data, pos, typeLength);
                pos += typeLength + idLength;
                byte[] payload = new byte[payloadLength];
                Array.Copy(data, pos, payload, 0, payloadLength);
                pos += payloadLength;
                records.Add(new KeyValuePair<string, byte[]>(type, payload));
            }
            while ((flags & FLAG_ME) == 0);
            return records;
        }
    }
}
