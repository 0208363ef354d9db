/*
 * Feeds raw advertisement bytes through FactoryBluetooth.ParseResult, wrapped in a SimulatedTag
 * and a ScanResult. The tests check which packets yield no tag, and how a custom frame is read
 * once a preference maps the tag's MAC to a type. Each hex string already includes its own length
 * byte, and the spaces only group bytes for reading.
 */
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.Utils;
using Plugin.BluetoothLE;
using Xunit;

namespace DeviceManagerAdmin.Tests.Ble
{
    /// <summary>
    /// What FactoryBluetooth reads as no tag, and how it reads a tag with a custom frame.
    /// </summary>
    [Collection("Ble")]
    public class FactoryBluetoothTests
    {
        private static BluetoothTag Parse(string mac, string packetHex, string name = "TAG", int rssi = -72)
        {
            // Spaces are removed before Converter turns each hex pair into one byte.
            var tag = new SimulatedTag(name, mac, rssi, Converter.StringToByteArray(packetHex.Replace(" ", "")));
            return FactoryBluetooth.getInstance().ParseResult(new ScanResult(tag));
        }

        [Fact]
        public void OtherAdvertisements_AreNoTag()
        {
            // None of these three packets is a tag frame, so ParseResult must return null rather
            // than a tag with empty data.
            Assert.Null(Parse("AA:BB:CC:00:00:0A", "020106 0516 0F18 6400"));
            Assert.Null(Parse("AA:BB:CC:00:00:0B", "05FF 4C00 0215"));
            Assert.Null(Parse("AA:BB:CC:00:00:0C", "0416 6E2A 01"));
        }

        [Fact]
        public void CustomFrame_ReadsTheBytesAfterTheCompanyIdAsItsType_TooFewAsTheId()
        {
            var preferences = new PreferenceService();
            // Keys are the MAC with a leading underscore, and values are a type, a slash and a
            // label; "movement/" has an empty label.
            preferences.SetPreference("_AA:BB:CC:00:00:0E", "humidity/cellar");
            preferences.SetPreference("_AA:BB:CC:00:00:0F", "movement/");
            try
            {
                // Both tags carry the same FFFF company bytes, so only the stored preference
                // decides whether the payload is read as humidity or as movement.
                var humidity = Parse("AA:BB:CC:00:00:0E", "06FF FFFF 6608 2D");
                var movement = Parse("AA:BB:CC:00:00:0F", "06FF FFFF 2C01 01");
                // This payload is one byte shorter than the humidity one, and the tag falls back
                // to the ID type with the payload hex as its value.
                var tooFew = Parse("AA:BB:CC:00:00:0E", "05FF FFFF 6608");

                Assert.Equal((eTagType.RHT, "45%", "21.5°"), (humidity.TagType, humidity.ListData[eTagType.RHT], humidity.ListData[eTagType.T]));
                Assert.Equal((eTagType.MOV, "300", "1"), (movement.TagType, movement.ListData[eTagType.MOV_CPT], movement.ListData[eTagType.MOV_ST]));
                Assert.Equal((eTagType.ID, "6608"), (tooFew.TagType, tooFew.ListData[eTagType.ID]));
            }
            finally
            {
                preferences.RemovePreference("_AA:BB:CC:00:00:0E");
                preferences.RemovePreference("_AA:BB:CC:00:00:0F");
            }
        }
    }
}
