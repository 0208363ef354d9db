/*
 * Checks TagNfcReader.read on hex dumps of tag pages, and FramecustomWrapper.unwrap on a custom
 * frame. TagPages builds each dump as four fixed header pages, one message in one of three
 * layouts, then zero padding. read must pick the model class from the JSON's title and give back
 * equal JSON, record by record at RECORD_JSON. Dumps it cannot parse must yield null rather than
 * throw.
 */
using System;
using System.Linq;
using System.Text;
using ElaTagClassLibrary;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using ElaTagClassLibrary.ElaTags.CustomFrames.Wrapper;
using ElaTagClassLibrary.ElaTags.Elason.Configuration;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using ElaTagClassLibrary.ElaTags.Wirepas.Configuration.V110;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DeviceManagerAdmin.Tests.ElaTag
{
    public class TagNfcReaderTests
    {
        private const string PAGES_0_3 = "04A1B2C3D4E5F6078948000012345678";
        private const string R_JSON = "722F6A736F6E";

        /// <summary>
        /// Two upper-case hex digits per UTF-8 byte with no separators, so raw.Length / 2 below is
        /// the byte count n.
        /// </summary>
        private static string Hex(string text) => BitConverter.ToString(Encoding.UTF8.GetBytes(text)).Replace("-", "");

        /// <summary>
        /// The pages NfcFragment.ReadTag reads after WriteTag wrote the JSON with the Droid Tools
        /// header of the given kind, then some empty pages.
        /// </summary>
        private static string TagPages(string kind, string json)
        {
            string raw = Hex(json);
            int n = raw.Length / 2;
            string message;
            if (kind == "eson")
            {
                // Short layout with one-byte lengths n + 10 and n: for n = 2 they are 0C and 02,
                // so n must stay below 246 to fit in two digits.
                message = "03" + (n + 10).ToString("X2") + "D206" + n.ToString("X2") + "722F65736F6E" + raw + "FE";
            }
            else if (kind == "json")
            {
                // Long layout with four-digit lengths n + 12 and n, e.g. 000E and 0002 for n = 2.
                message = "03FF" + (n + 12).ToString("X4") + "C2060000" + n.ToString("X4") + R_JSON + raw + "FE";
            }
            else
            {
                // Two records: the hex is cut at R_JSON, which must occur once, and the second
                // part's length takes two digits, so it must stay under 256 bytes; no terminator
                // follows here.
                string[] parts = raw.Split(new[] { R_JSON }, StringSplitOptions.None);
                message = "03FF" + (n + 15).ToString("X4") + "82060000" + (parts[0].Length / 2).ToString("X4") + R_JSON + parts[0]
                    + "5206" + (parts[1].Length / 2).ToString("X2") + R_JSON + parts[1];
            }
            // The 64 zero digits are 32 empty bytes after the message.
            return PAGES_0_3 + message + new string('0', 64);
        }

        [Theory]
        [InlineData("json", "{\"title\":\"TagBleBase200\",\"version\":\"2.1.0\",\"datalogger\":{\"CalibEN\":1,\"NbPolyVal\":2,\"PolyCoef\":[1.5,-0.25],\"PolyExpo\":[1,0],\"ReportDate\":\"01022024\",\"NbCalibVal\":1,\"TargetVal\":[0.0],\"MeasVal\":[0.1],\"EtalResult\":1,\"CalibDate\":\"02022024\",\"CalibHour\":\"09:05:03\",\"CalibTZ\":\"+01:00\"}}", typeof(TagBleBase200))]
        [InlineData("json", "{\"title\":\"BLUE T\",\"power\":false,\"ble\":{\"interval\":{\"type\":\"integer\",\"value\":1000},\"tx\":{\"type\":\"integer\",\"value\":4,\"items\":[0,4,8]}},\"ibeacon\":{\"uuid\":{\"type\":\"string\",\"value\":\"A1B2\",\"readOnly\":true}}}", typeof(TagBle))]
        [InlineData("json", "{\"title\":\"TagLora\",\"properties\":{\"Sensors\":{\"type\":\"array\",\"value\":\"T,RH\",\"items\":[\"T\",\"RH\",\"MAG\"]}}}", typeof(TagLora))]
        [InlineData("eson", "{\"title\":\"PUCK\",\"custom_frame\":{\"type\":\"string\",\"value\":\"010406\"}}", typeof(TagElasonBase))]
        [InlineData("two", "{\"title\":\"TagWleValues\",\"wirepas\":{\"role\":{\"type\":\"string\",\"value\":\"01\"}}}r/json{\"T\":21.5}", typeof(TagWleValues))]
        [InlineData("two", "{\"title\":\"BLUE 1K\"}r/json{\"T\":21.5}", typeof(TagBleValues))]
        public void Read_gives_model_of_tag_and_back_its_json(string kind, string json, Type expected)
        {
            TagBase tag = TagNfcReader.read(TagPages(kind, json));

            Assert.IsType(expected, tag);
            // Each record is compared as parsed JSON, so key order and spacing from toJson do not
            // matter, but the record counts must match.
            string[] written = tag.toJson().Split(new[] { TagBase.RECORD_JSON }, StringSplitOptions.None);
            string[] read = json.Split(new[] { TagBase.RECORD_JSON }, StringSplitOptions.None);
            Assert.Equal(read.Length, written.Length);
            Assert.All(read.Zip(written, (a, b) => JToken.DeepEquals(JToken.Parse(a), JToken.Parse(b))), Assert.True);
        }

        [Fact]
        public void Read_maps_the_members_the_app_uses()
        {
            var lora = (TagLora)TagNfcReader.read(TagPages("json", "{\"title\":\"TagLora\",\"properties\":{\"Sensors\":{\"value\":\"T\",\"items\":[\"T\",\"RH\"]}}}"));
            // TagBleBase300 keeps the calibration fields in a section of their own, apart from
            // datalogger.
            var ble300 = (TagBleBase300)TagNfcReader.read(TagPages("json", "{\"title\":\"TagBleBase300\",\"calibration\":{\"CalibEN\":1,\"PolyExpo\":[2]},\"datalogger\":{\"TargetVal\":[-20.5]}}"));

            Assert.Equal(new object[] { "T", "RH" }, lora.properties.Sensors.items);
            Assert.Equal("T", lora.properties.Sensors.value);
            Assert.Equal(1, ble300.calibration.CalibEN);
            Assert.Equal(2, ble300.calibration.PolyExpo[0]);
            Assert.Equal(-20.5, ble300.datalogger.TargetVal[0]);
        }

        /// <summary>
        /// The cases are empty input, a header followed by zeros, a long-layout message whose
        /// declared lengths run past the given bytes, and a short-layout message whose lengths fit
        /// but whose two payload bytes make no model.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData(PAGES_0_3 + "0000000000000000")]
        [InlineData(PAGES_0_3 + "03FF0020C20600000014722F6A736F6E7B7D")]
        [InlineData(PAGES_0_3 + "030BD20602722F65736F6E7B7BFE")]
        public void Read_gives_null_for_unreadable_tag(string hex)
        {
            Assert.Null(TagNfcReader.read(hex));
        }

        [Fact]
        public void Unwrap_splits_advertising_and_scan_response_blocks()
        {
            // After three header bytes come blocks, each a length byte, a type byte and data; a 00
            // length ends the advertising blocks, and the rest is scan response.
            Framecustom frame = FramecustomWrapper.unwrap("01 04 06 03 FF 20 21 05 16 01 02 03 04 00 02 09 E1");

            Assert.Equal(new[] { 1, 4, 6 }, new[] { frame.presence, frame.advType, frame.flags });
            Assert.Equal(new[] { 255, 22 }, frame.advertising.Select(b => b.type));
            // A block's size counts its length byte: length 03 gives 4 and 05 gives 6.
            Assert.Equal(new[] { 4, 6 }, frame.advertising.Select(b => b.size));
            Assert.Equal(new[] { 0x20, 0x21 }, frame.advertising[0].data);
            Assert.Equal(0xE1, frame.scanResponse.Single().data.Single());
        }
    }
}
