using System;
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service.Preference;
using DeviceManagerAdmin.Utils;
using Plugin.BluetoothLE;
using Xunit;

namespace DeviceManagerAdmin.Tests.Ble
{
    /// <summary>
    /// The advertisement layout that FactoryBluetooth documents, one tag type a test.
    /// </summary>
    [Collection("Ble")]
    public class FactoryBluetoothTests
    {
        private static BluetoothTag Parse(string mac, string packetHex, string name = "TAG", int rssi = -72)
        {
            var tag = new SimulatedTag(name, mac, rssi, Converter.StringToByteArray(packetHex.Replace(" ", "")));
            return FactoryBluetooth.getInstance().ParseResult(new ScanResult(tag));
        }

        [Fact]
        public void Temperature_GivesNameMacRssiIconAndSignedValue()
        {
            var tag = Parse("AA:BB:CC:00:00:01", "020106 0516 6E2A BBFE", "P T 1");

            Assert.Equal("P T 1", tag.TagName);
            Assert.Equal("AA:BB:CC:00:00:01", tag.TagMac);
            Assert.Equal("72", tag.TagRssi);
            Assert.Equal(eTagType.T, tag.TagType);
            Assert.Equal(eTagService.SERVICE_DATA, tag.TagService);
            Assert.Equal("\uF2C7", tag.IconTag);
            Assert.Equal(new byte[] { 0x6E, 0x2A, 0xBB, 0xFE }, tag.RawData);
            Assert.Equal("-3.25°", tag.ListData[eTagType.T]);
            Assert.Equal(-3.25f, tag.ListData[eTagType.T].getFormatedFloat('°'));
        }

        [Fact]
        public void Humidity_GivesRhAndTemperature()
        {
            var tag = Parse("AA:BB:CC:00:00:02", "0616 6F2A 2D 6608");

            Assert.Equal(eTagType.RHT, tag.TagType);
            Assert.Equal(45f, tag.ListData[eTagType.RHT].getFormatedFloat('%'));
            Assert.Equal("21.5°", tag.ListData[eTagType.T]);
        }

        [Fact]
        public void CounterTags_FillTheirOwnCounterAndStateKeys()
        {
            var mag = Parse("AA:BB:CC:00:00:03", "0616 702A 0C00 01");
            var mov = Parse("AA:BB:CC:00:00:04", "0616 712A 2C01 00");
            var pir = Parse("AA:BB:CC:00:00:05", "0616 722A 0700 01");

            Assert.Equal((eTagType.MAG, "12", "1"), (mag.TagType, mag.ListData[eTagType.MAG_CPT], mag.ListData[eTagType.MAG_ST]));
            Assert.Equal((eTagType.MOV, "300", "0"), (mov.TagType, mov.ListData[eTagType.MOV_CPT], mov.ListData[eTagType.MOV_ST]));
            Assert.Equal((eTagType.PIR, "7", "1"), (pir.TagType, pir.ListData[eTagType.PIR_CNT], pir.ListData[eTagType.PIR_ST]));
            Assert.Equal(300f, mov.ListData[eTagType.MOV_CPT].getFormatedFloat(' '));
        }

        [Fact]
        public void Angle_GivesSignedAxesInMilliG()
        {
            var tag = Parse("AA:BB:CC:00:00:06", "0916 732A 88FF 0F00 E803");

            Assert.Equal(eTagType.ANG, tag.TagType);
            Assert.Equal("-120 mg", tag.ListData[eTagType.ANG_X]);
            Assert.Equal("15 mg", tag.ListData[eTagType.ANG_Y]);
            Assert.Equal(1000f, tag.ListData[eTagType.ANG_Z].getFormatedFloat('m'));
        }

        [Fact]
        public void AnalogInputAndDistance_GiveOneValueWithUnit()
        {
            var analog = Parse("AA:BB:CC:00:00:07", "0516 742A B004");
            var distance = Parse("AA:BB:CC:00:00:08", "0516 752A 9600");

            Assert.Equal(eTagType.ANALOG_IN, analog.TagType);
            Assert.Equal(1200f, analog.ListData[eTagType.ANALOG_IN].getFormatedFloat('m'));
            Assert.Equal(eTagType.PROXIR, distance.TagType);
            Assert.Equal("150 mm", distance.ListData[eTagType.PROXIR]);
            Assert.Equal(150f, distance.ListData[eTagType.PROXIR].getFormatedFloat(' '));
        }

        [Fact]
        public void IdTag_ComesFromManufacturerData()
        {
            var tag = Parse("AA:BB:CC:00:00:09", "0509 49442031 06FF FFFF 0A0B0C");

            Assert.Equal(eTagType.ID, tag.TagType);
            Assert.Equal(eTagService.MANUFACTURER_DATA, tag.TagService);
            Assert.Equal("0A0B0C", tag.ListData[eTagType.ID]);
        }

        [Fact]
        public void OtherAdvertisements_AreNoTag()
        {
            Assert.Null(Parse("AA:BB:CC:00:00:0A", "020106 0516 0F18 6400"));
            Assert.Null(Parse("AA:BB:CC:00:00:0B", "05FF 4C00 0215"));
            Assert.Null(Parse("AA:BB:CC:00:00:0C", "0416 6E2A 01"));
        }

        [Fact]
        public void TagAlreadyListed_IsAnUpdateUntilTheListIsCleared()
        {
            Assert.False(Parse("AA:BB:CC:00:00:0D", "0516 6E2A 6608").isUpdate);
            Assert.True(Parse("AA:BB:CC:00:00:0D", "0516 6E2A 6708").isUpdate);

            FactoryBluetooth.getInstance().ClearList();

            Assert.False(Parse("AA:BB:CC:00:00:0D", "0516 6E2A 6608").isUpdate);
        }

        [Fact]
        public void FavoriteAndCustom_ComeFromTheMacPreferences()
        {
            var preferences = new PreferenceService();
            preferences.SetPreference("AA:BB:CC:00:00:0E", true);
            preferences.SetPreference("_AA:BB:CC:00:00:0E", "frame.elacf");
            try
            {
                var marked = Parse("AA:BB:CC:00:00:0E", "0516 6E2A 6608");
                var plain = Parse("AA:BB:CC:00:00:0F", "0516 6E2A 6608");

                Assert.True(marked.Favorite && marked.Custom);
                Assert.False(plain.Favorite || plain.Custom);
            }
            finally
            {
                preferences.RemovePreference("AA:BB:CC:00:00:0E");
                preferences.RemovePreference("_AA:BB:CC:00:00:0E");
            }
        }
    }
}
