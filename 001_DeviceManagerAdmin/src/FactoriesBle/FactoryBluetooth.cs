using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DeviceManagerAdmin.MarkupExtension;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service.Preference;
using Plugin.BluetoothLE;
using Xamarin.Forms;

namespace DeviceManagerAdmin.FactoriesBle
{
    /// <summary>
    /// Turns a scan result into a BluetoothTag. The advertisement of the family's tags, numbers
    /// little-endian:
    ///
    /// Service data (eTagService.SERVICE_DATA): a 16-bit service UUID naming the reading, then its values.
    ///   UUID    type       values                                  ListData
    ///   0x2A6E  T          int16 temperature in 0.01 °C            T "21.5°"
    ///   0x2A6F  RHT        uint8 humidity in %, int16 as T         RHT "45%", T "21.5°"
    ///   0x2A70  MAG        uint16 counter, uint8 state (0/1)       MAG_CPT "12", MAG_ST "1"
    ///   0x2A71  MOV        uint16 counter, uint8 state (0/1)       MOV_CPT, MOV_ST
    ///   0x2A72  PIR        uint16 counter, uint8 state (0/1)       PIR_CNT, PIR_ST
    ///   0x2A73  ANG        int16 x, y, z in mg                     ANG_X "-120 mg", ANG_Y, ANG_Z
    ///   0x2A74  ANALOG_IN  uint16 input in mV                      ANALOG_IN "1200 mV"
    ///   0x2A75  PROXIR     uint16 distance in mm                   PROXIR "150 mm"
    /// Manufacturer data (eTagService.MANUFACTURER_DATA): company id 0xFFFF, then the tag's ID
    /// bytes (at least one): ID, ListData ID as upper-case hex. A tag with a custom frame chosen
    /// ("_" + MAC) has its values there instead, as decodeCustom reads them.
    ///
    /// The first service data entry with a known UUID and enough bytes is read, else the
    /// manufacturer data; a result with neither is no tag of this family (null). Each value is
    /// written so that getFormatedFloat(unit) reads it back ('°', '%', ' ' or 'm').
    /// </summary>
    public class FactoryBluetooth
    {
        private static FactoryBluetooth instance;

        private readonly IPreferenceService PreferenceService = new PreferenceService();

        /// <summary>
        /// MACs already given out since the last ClearList; their next broadcasts are updates.
        /// </summary>
        private readonly HashSet<string> listedMacs = new HashSet<string>();

        private static readonly Dictionary<int, eTagType> serviceTypes = new Dictionary<int, eTagType>
        {
            { 0x2A6E, eTagType.T },
            { 0x2A6F, eTagType.RHT },
            { 0x2A70, eTagType.MAG },
            { 0x2A71, eTagType.MOV },
            { 0x2A72, eTagType.PIR },
            { 0x2A73, eTagType.ANG },
            { 0x2A74, eTagType.ANALOG_IN },
            { 0x2A75, eTagType.PROXIR }
        };

        private static readonly Dictionary<eTagType, int> valueLengths = new Dictionary<eTagType, int>
        {
            { eTagType.T, 2 },
            { eTagType.RHT, 3 },
            { eTagType.MAG, 3 },
            { eTagType.MOV, 3 },
            { eTagType.PIR, 3 },
            { eTagType.ANG, 6 },
            { eTagType.ANALOG_IN, 2 },
            { eTagType.PROXIR, 2 }
        };

        /// <summary>
        /// Font Awesome solid glyphs shown in the scan list.
        /// </summary>
        private static readonly Dictionary<eTagType, string> icons = new Dictionary<eTagType, string>
        {
            { eTagType.ID, "\uF02B" },
            { eTagType.T, "\uF2C7" },
            { eTagType.RHT, "\uF043" },
            { eTagType.MAG, "\uF076" },
            { eTagType.MOV, "\uF554" },
            { eTagType.PIR, "\uF06E" },
            { eTagType.ANG, "\uF568" },
            { eTagType.ANALOG_IN, "\uF201" },
            { eTagType.PROXIR, "\uF545" }
        };

        public static FactoryBluetooth getInstance()
        {
            if (instance == null)
            {
                instance = new FactoryBluetooth();
            }
            return instance;
        }

        public BluetoothTag ParseResult(IScanResult scanResult)
        {
            BluetoothTag tag = new BluetoothTag();
            // The address is the last 12 hex digits of the device UUID.
            string hex = scanResult.Device.Uuid.ToString("N").Substring(20).ToUpper();
            tag.TagMac = string.Join(":", Enumerable.Range(0, 6).Select(i => hex.Substring(i * 2, 2)));
            string custom = PreferenceService.GetPreference("_" + tag.TagMac, string.Empty);
            if (!decodeService(scanResult.AdvertisementData, tag) && !decodeManufacturer(scanResult.AdvertisementData, tag, custom))
            {
                return null;
            }
            tag.Device = scanResult;
            tag.TagName = scanResult.Device.Name ?? string.Empty;
            // The RSSI's size in dBm ("72" for -72 dBm); the chart negates it back.
            tag.TagRssi = (-scanResult.Rssi).ToString();
            tag.IconTag = icons[tag.TagType];
            tag.Favorite = PreferenceService.GetPreference(tag.TagMac, string.Empty) != string.Empty;
            tag.Custom = custom != string.Empty;
            tag.FontFav = platformFont(tag.Favorite ? "FontAwesomeSolid" : "FontAwesomeRegular");
            tag.isUpdate = !listedMacs.Add(tag.TagMac);
            return tag;
        }

        /// <summary>
        /// Forgets the listed tags, so each one is new again at its next broadcast.
        /// </summary>
        public void ClearList()
        {
            listedMacs.Clear();
        }

        private bool decodeService(AdvertisementData data, BluetoothTag tag)
        {
            foreach (byte[] entry in data.ServiceData)
            {
                if (entry.Length < 2 || !serviceTypes.TryGetValue(entry[0] | entry[1] << 8, out eTagType type) || entry.Length < 2 + valueLengths[type])
                {
                    continue;
                }
                tag.TagType = type;
                tag.TagService = eTagService.SERVICE_DATA;
                tag.RawData = entry;
                switch (type)
                {
                    case eTagType.T:
                        tag.ListData[eTagType.T] = temperature(entry, 2);
                        break;
                    case eTagType.RHT:
                        tag.ListData[eTagType.RHT] = entry[2] + "%";
                        tag.ListData[eTagType.T] = temperature(entry, 3);
                        break;
                    case eTagType.MAG:
                        counterState(entry, tag, eTagType.MAG_CPT, eTagType.MAG_ST);
                        break;
                    case eTagType.MOV:
                        counterState(entry, tag, eTagType.MOV_CPT, eTagType.MOV_ST);
                        break;
                    case eTagType.PIR:
                        counterState(entry, tag, eTagType.PIR_CNT, eTagType.PIR_ST);
                        break;
                    case eTagType.ANG:
                        tag.ListData[eTagType.ANG_X] = (short)uint16(entry, 2) + " mg";
                        tag.ListData[eTagType.ANG_Y] = (short)uint16(entry, 4) + " mg";
                        tag.ListData[eTagType.ANG_Z] = (short)uint16(entry, 6) + " mg";
                        break;
                    case eTagType.ANALOG_IN:
                        tag.ListData[eTagType.ANALOG_IN] = uint16(entry, 2) + " mV";
                        break;
                    case eTagType.PROXIR:
                        tag.ListData[eTagType.PROXIR] = uint16(entry, 2) + " mm";
                        break;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// With a custom frame chosen for the tag ("frame/note"), the bytes after the company id
        /// are read as the bundled frame's type says; else, or when they are too few, as the ID.
        /// </summary>
        private bool decodeManufacturer(AdvertisementData data, BluetoothTag tag, string custom)
        {
            byte[] entry = data.ManufacturerData;
            if (entry == null || entry.Length < 3 || entry[0] != 0xFF || entry[1] != 0xFF)
            {
                return false;
            }
            tag.TagService = eTagService.MANUFACTURER_DATA;
            tag.RawData = entry;
            if (custom != string.Empty && decodeCustom(RessourceExtension.GetGeotabRessource(custom).type, entry, tag))
            {
                return true;
            }
            tag.TagType = eTagType.ID;
            tag.ListData[eTagType.ID] = BitConverter.ToString(entry, 2).Replace("-", string.Empty);
            return true;
        }

        /// <summary>
        /// Custom frame types: T int16 temperature; RHT int16 temperature then uint8 humidity;
        /// MOV_CPT uint16 movement counter then uint8 state.
        /// </summary>
        private static bool decodeCustom(string type, byte[] entry, BluetoothTag tag)
        {
            if (type == "T" && entry.Length >= 4)
            {
                tag.TagType = eTagType.T;
                tag.ListData[eTagType.T] = temperature(entry, 2);
                return true;
            }
            if (type == "RHT" && entry.Length >= 5)
            {
                tag.TagType = eTagType.RHT;
                tag.ListData[eTagType.T] = temperature(entry, 2);
                tag.ListData[eTagType.RHT] = entry[4] + "%";
                return true;
            }
            if (type == "MOV_CPT" && entry.Length >= 5)
            {
                tag.TagType = eTagType.MOV;
                counterState(entry, tag, eTagType.MOV_CPT, eTagType.MOV_ST);
                return true;
            }
            return false;
        }

        private static int uint16(byte[] entry, int index)
        {
            return entry[index] | entry[index + 1] << 8;
        }

        private static string temperature(byte[] entry, int index)
        {
            return ((short)uint16(entry, index) / 100.0).ToString("0.##", CultureInfo.InvariantCulture) + "°";
        }

        private static void counterState(byte[] entry, BluetoothTag tag, eTagType counter, eTagType state)
        {
            tag.ListData[counter] = uint16(entry, 2).ToString();
            tag.ListData[state] = entry[4].ToString();
        }

        /// <summary>
        /// The star's font for this platform, taken as the scan list takes it; none without the app.
        /// </summary>
        private static string platformFont(string key)
        {
            if (Application.Current == null || !Application.Current.Resources.TryGetValue(key, out object font))
            {
                return null;
            }
            return ((OnPlatform<string>)font).Platforms.FirstOrDefault(p => p.Platform.FirstOrDefault() == Device.RuntimePlatform)?.Value?.ToString();
        }
    }
}
