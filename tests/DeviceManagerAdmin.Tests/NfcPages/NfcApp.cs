using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Nfc;
using DeviceManagerAdmin.Droid.Utils;
using DeviceManagerAdmin.Utils;
using DeviceManagerAdmin.Views.Nfc;
using DeviceManagerAdmin.Views.Nfc.Configuration;
using DeviceManagerAdmin.Views.Widgets.Cards;
using DeviceManagerAdmin.Views.Widgets.Expander;
using ElaTagClassLibrary;
using ElaTagClassLibrary.ElaTags.Common.Configuration;
using Xamarin.Forms;
using static DeviceManagerAdmin.Tests.AppHarness;

namespace DeviceManagerAdmin.Tests.NfcPages
{
    /// <summary>
    /// Tags made as the Droid Tools write them, and the views of the NFC pages, for the NFC page tests.
    /// </summary>
    public static class NfcApp
    {
        public const string BLE = "{\"title\":\"TagBle\",\"version\":\"2.1.0\",\"name\":\"P T 000001\",\"power\":true,"
            + "\"ble\":{\"interval\":{\"type\":\"integer\",\"value\":1000},\"tx\":{\"type\":\"integer\",\"value\":4,\"items\":[0,4,8]},\"led\":{\"type\":\"boolean\",\"value\":false}},"
            + "\"ibeacon\":{\"uuid\":{\"type\":\"string\",\"value\":\"A1B2\",\"readOnly\":true}}}";

        /// <summary>
        /// Leaves the pages of an earlier start, resets the radio and the dialogs, and goes from the
        /// app's start to the NFC page.
        /// </summary>
        public static MainNfcPage Open() => Open(new NfcAdapter());

        public static MainNfcPage Open(NfcAdapter adapter)
        {
            NfcAdapter.Default = adapter;
            UserDialogs.Shown.Clear();
            UserDialogs.Answers.Clear();
            return OpenTile<MainNfcPage>("MENU_NFC_CONFIG");
        }

        /// <summary>
        /// A tag holding the JSON in one "r/json" record ("r/eson" when eson), or in two when the
        /// JSON holds two joined by "r/json".
        /// </summary>
        public static Tag TagOf(string json, bool eson = false)
        {
            string raw = Converter.ToHex(json);
            return Tag.FromUserHex(json.Contains(TagBase.RECORD_JSON)
                ? Tools.generateBle1kHeader(raw) + Tools.getFirstRecord(raw) + Tools.generateBle1kSecondHeader(raw) + Tools.getSecondRecord(raw)
                : (eson ? Tools.generateElasonHeader(raw) : Tools.generateBleHeader(raw)) + raw + "FE");
        }

        /// <summary>
        /// The model that the tag's pages now hold, as the app reads it.
        /// </summary>
        public static TagBase Model(Tag tag) => TagNfcReader.read(new string('0', 32) + tag.ReadUserHex());

        /// <summary>
        /// Presents the tag with the NFC page open and waits for its configuration.
        /// </summary>
        public static ContainerNfc Read(Tag tag)
        {
            var before = Current;
            NfcAdapter.Default.Present(tag);
            WaitFor(() => Current is ContainerNfc && Current != before);
            return (ContainerNfc)Current;
        }

        /// <summary>
        /// Presents the tag as on the phone, where the reader runs on its own thread and what it
        /// hands to the main thread (alerts, answers) runs after it is done.
        /// </summary>
        public static void PresentOnReaderThread(Tag tag) =>
            Device.BeginInvokeOnMainThread(() => Task.Run(() => NfcAdapter.Default.Present(tag)).Wait());

        public static void Menu(Page page, string action) =>
            Tap(All<CardMenu>(page).Single(c => c.CardValue == Text(action)));

        public static bool MenuShown(Page page, string action) =>
            ((View)All<CardMenu>(page).Single(c => c.CardValue == Text(action)).Parent).IsVisible;

        public static ConfigExpander Section(Page page, string brand) =>
            All<ConfigExpander>(page).Single(e => e.HeaderText == Text(brand) && ((View)e.Parent).IsVisible);

        /// <summary>
        /// The view showing the value of the row named.
        /// </summary>
        public static View Row(Page page, string brand, string name) =>
            All<StackLayout>(Section(page, brand)).Single(s => s.Children.FirstOrDefault() is Label l && l.Text == name).Children[1];

        public static ShownDialog[] Alerts(string key) =>
            UserDialogs.Shown.Where(d => d.Message == Text(key)).ToArray();
    }
}
