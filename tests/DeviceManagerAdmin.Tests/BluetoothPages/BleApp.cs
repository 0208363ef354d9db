using System.IO;
using System.Linq;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using Plugin.BluetoothLE;
using Xamarin.Essentials;
using Xamarin.Forms;
using static DeviceManagerAdmin.Tests.AppHarness;

namespace DeviceManagerAdmin.Tests.BluetoothPages
{
    /// <summary>
    /// Tags in the air and the views of the scan list, for the Bluetooth page tests.
    /// </summary>
    public static class BleApp
    {
        /// <summary>
        /// Leaves the pages of an earlier start, empties preferences and air (ending the scans of
        /// earlier starts), puts the tags in the air and goes from the app's start to the scan list.
        /// </summary>
        public static BluetoothPage OpenScanList(params SimulatedTag[] tags)
        {
            Preferences.StorePath = Path.Combine(Path.GetTempPath(), "DeviceManagerAdmin.BluetoothPages", "preferences.json");
            Preferences.Clear();
            SimulatedAir.Reset();
            foreach (var tag in tags)
                SimulatedAir.Add(tag);
            return OpenTile<BluetoothPage>("MENU_BLE");
        }

        /// <summary>
        /// A tag advertising one AD structure: its type byte then its data, in hex ("16 6E2A BBFE"
        /// is service data of a temperature tag, see FactoryBluetooth).
        /// </summary>
        public static SimulatedTag Tag(string name, string mac, string ad, int rssi = -60) =>
            new SimulatedTag(name, mac, rssi, Packet(ad));

        public static byte[] Packet(string ad)
        {
            byte[] data = Converter.StringToByteArray(ad.Replace(" ", ""));
            return new[] { (byte)data.Length }.Concat(data).ToArray();
        }

        public static Frame[] Rows(Page page) =>
            All<ListView>(page).First().TemplatedItems.Cast<ViewCell>().Select(c => (Frame)c.View).ToArray();

        public static string[] Names(Page page) => Rows(page).Select(r => All<Label>(r).ElementAt(1).Text).ToArray();

        public static void Filter(Page page, string text) => Tap(All<ButtonFilter>(page).Single(b => b.Text == text));

        /// <summary>
        /// The star of a row: the stack holding it takes the taps.
        /// </summary>
        public static StackLayout Star(Frame row) => All<StackLayout>(row).Single(s => s.GestureRecognizers.Count > 0);

        public static void Broadcast(params SimulatedTag[] tags)
        {
            foreach (var tag in tags)
                tag.Broadcast();
        }
    }
}
