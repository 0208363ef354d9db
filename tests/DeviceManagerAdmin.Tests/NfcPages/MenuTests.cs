/*
 * Runs the NFC configuration menu's remaining actions on read tags. They are the raw hex view and
 * its mail, the help pages with their support and website links, and custom frames with their byte
 * counts. They also cover the alert for an Elason tag without custom frames and the LoRa sensor
 * picker through to a written tag.
 */
using System.Linq;
using Acr.UserDialogs;
using DeviceManagerAdmin.Views.Nfc.Custom;
using DeviceManagerAdmin.Views.Nfc.CustomFrame;
using DeviceManagerAdmin.Views.Nfc.Helper;
using DeviceManagerAdmin.Views.Nfc.Raw;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using ElaTagClassLibrary.ElaTags.Lora.Configuration;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.NfcPages.NfcApp;

namespace DeviceManagerAdmin.Tests.NfcPages
{
    public class MenuTests
    {
        /// <summary>
        /// The frame is three header bytes, one 4-byte advertising block, a 00 end, then a 3-byte
        /// scan-response block, which gives the 7/31 and 3/31 checked below.
        /// </summary>
        private const string PUCK = "{\"title\":\"TagElasonBase\",\"version\":\"4.0.0\",\"name\":\"PUCK\",\"custom_frame\":{\"type\":\"string\",\"value\":\"01 04 06 03 FF 20 21 00 02 09 E1\"}}";

        [Fact]
        public void RawShowsTheTagsHexAndHandsItOn()
        {
            Open();
            var tag = TagOf(BLE);
            Menu(Read(tag), "NFC_MENU_ACTION_RAW");
            WaitFor(() => Current is RawPage);

            // The second label holds the hex, in eight-digit groups starting with four zero groups
            // before the tag's user data.
            var hex = All<Label>(Current).ElementAt(1).Text;
            Assert.StartsWith("00000000 00000000 00000000 00000000 " + tag.ReadUserHex(4).Insert(8, " "), hex + " ");
            Assert.Contains(tag.ReadUserHex(200), hex.Replace(" ", ""));
            Tap(All<ButtonLargeIcon>(Current).Single());
            // The mail body is the label text as shown, spaces included.
            Assert.Equal(hex, Email.Composed.Last().Body);
        }

        [Fact]
        public void HelpLinkOpensHelpPagesWhoseButtonsHandOnSupportAndSite()
        {
            Open();
            Tap(All<Label>(Read(TagOf(BLE))).Single(l => l.Text == Text("NFC_CONFIG_HELP")));
            WaitFor(() => Current is ParamsHelpPage);
            Tap(All<ButtonLargeIcon>(Current).Single(b => b.TextValue == Text("HELP_NFC_TITLE")));
            WaitFor(() => Current is HelperPage);

            var buttons = All<ButtonLargeIcon>(Current).ToList();
            Tap(buttons.Single(b => b.TextValue == Text("HELP_CONTACT_SUPPORT")));
            Tap(buttons.Single(b => b.TextValue == Text("HELP_VISIT_WEBSITE")));
            // Support opens a mailto link through the launcher; the website opens in the browser.
            WaitFor(() => Launcher.Opened.Any(u => u.Scheme == "mailto") && Browser.Opened.Any());
        }

        [Fact]
        public void CustomFramesShowBytesUsedOutOf31()
        {
            Open();
            var config = Read(TagOf(PUCK, eson: true));
            Assert.True(MenuShown(config, "NFC_MENU_ACTION_CF"));

            Menu(config, "NFC_MENU_ACTION_CF");
            WaitFor(() => Current is MainCustomFramePage);

            Assert.Contains("7/31", Texts(Current));
            Assert.Contains("3/31", Texts(Current));
            Assert.Empty(Alerts("DIALOG_NO_CUSTOM"));
        }

        [Fact]
        public void ElasonTagWithoutCustomFramesGivesItsAlert()
        {
            Open();
            // With no custom_frame the action still runs, but it ends in a single alert instead of
            // the page.
            Menu(Read(TagOf("{\"title\":\"TagElasonBase\",\"version\":\"4.0.0\",\"name\":\"PUCK\"}", eson: true)), "NFC_MENU_ACTION_CF");

            Assert.Single(Alerts("DIALOG_NO_CUSTOM"));
        }

        [Fact]
        public void LoraSensorsCheckedAreShownAndWritten()
        {
            Open();
            var tag = TagOf("{\"title\":\"TagLora\",\"version\":\"1.0.0\",\"name\":\"LORA 1\",\"properties\":{\"Sensors\":{\"type\":\"array\",\"value\":\"T\",\"items\":[\"T\",\"RH\",\"MAG\"]}}}");
            var config = Read(tag);
            var sensors = (Button)Row(config, "BRAND_LORA", "Sensors");
            Assert.Equal("T", sensors.Text);

            sensors.Command.Execute(sensors.CommandParameter);
            WaitFor(() => Current is LoraSensorPage);
            var page = Current;
            // The appearing events are cycled before the boxes are read, and the boxes must still
            // show the stored T afterward.
            page.SendDisappearing();
            page.SendAppearing();
            var boxes = All<ListView>(page).Single().TemplatedItems.Cast<ViewCell>().Select(c => All<CheckBox>(c.View).Single()).ToList();
            Assert.Equal(new[] { true, false, false }, boxes.Select(b => b.IsChecked));
            // Checking RH after T gives T,RH in the order of items, and the row's button shows it
            // on return, before any write.
            boxes[1].IsChecked = true;
            Back();
            Assert.Equal("T,RH", sensors.Text);
            // Writing and then presenting the same tag stores the new joined value in its model.
            Menu(config, "NFC_MENU_ACTION_WRITE");
            Android.Nfc.NfcAdapter.Default.Present(tag);

            Assert.Equal("T,RH", ((TagLora)Model(tag)).properties.Sensors.value);
        }
    }
}
