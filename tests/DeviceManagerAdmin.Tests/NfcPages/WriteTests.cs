/*
 * Exercises the write paths of the NFC configuration page: edited rows, failed and left-behind
 * writes, a retry, clearing and power off or on. Each test first reads a tag to reach the
 * configuration page and taps a menu action. The action acts on the next tag presented. Results
 * are checked in three places: the tag's raw user hex, the model read back through Model, and the
 * dialogs recorded by UserDialogs. Strings queued in UserDialogs.Answers are the replies given to
 * the dialogs that ask next.
 */
using System.Linq;
using Acr.UserDialogs;
using Android.Nfc;
using DeviceManagerAdmin.Droid.Utils;
using DeviceManagerAdmin.ViewModel.Nfc;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.NfcPages.NfcApp;

namespace DeviceManagerAdmin.Tests.NfcPages
{
    public class WriteTests
    {
        [Fact]
        public void WriteSendsEditedRowsAndReadingAgainShowsThem()
        {
            Open();
            var tag = TagOf(BLE);
            var config = Read(tag);
            string sent = null;
            // The WRITE_TAG message carries the hex the page sends; capturing it lets the check
            // below rebuild the expected header for exactly that payload.
            MessagingCenter.Subscribe<ContainerNfcViewModel, string>(this, MessengerKeys.WRITE_TAG, (s, hex) => sent = hex);
            ((Entry)Row(config, "BRAND_BLUETOOTH", "interval")).Text = "250";
            ((Picker)Row(config, "BRAND_BLUETOOTH", "tx")).SelectedIndex = 2;
            ((Switch)Row(config, "BRAND_BLUETOOTH", "led")).IsToggled = true;

            // Tapping write only opens the approach-tag dialog; nothing reaches the tag until a
            // tag is presented.
            Menu(config, "NFC_MENU_ACTION_WRITE");
            MessagingCenter.Unsubscribe<ContainerNfcViewModel, string>(this, MessengerKeys.WRITE_TAG);
            Assert.True(Alerts("DIALOG_APPROACH_TAG").Single().IsOpen);
            NfcAdapter.Default.Present(tag);

            // StartsWith is used because the tag's user memory goes on past the written bytes.
            Assert.StartsWith(Tools.generateBleHeader(sent) + sent + "FE", tag.ReadUserHex());
            Assert.False(Alerts("DIALOG_APPROACH_TAG").Single().IsOpen);
            Assert.Single(Alerts("DIALOG_WRITE_OK"));
            var again = Read(tag);
            // Reading the same tag again must not push a second configuration page over the first.
            Assert.Single(Application.Current.MainPage.Navigation.NavigationStack, p => p.BindingContext is ContainerNfcViewModel);
            Assert.Equal("250", ((Entry)Row(again, "BRAND_BLUETOOTH", "interval")).Text);
            // SelectedIndex 2 picks the third item of [0,4,8], so the reread picker holds 8 as a
            // long.
            Assert.Equal(8L, ((Picker)Row(again, "BRAND_BLUETOOTH", "tx")).SelectedItem);
            Assert.True(((Switch)Row(again, "BRAND_BLUETOOTH", "led")).IsToggled);
        }

        [Fact]
        public void FailedWriteAlertsAndCancelReturnsToReading()
        {
            var nfcPage = Open();
            var tag = TagOf(BLE);
            var config = Read(tag);

            Menu(config, "NFC_MENU_ACTION_WRITE");
            // Presenting on the reader thread lets the failure alert run after the reader is done,
            // as on the phone.
            PresentOnReaderThread(new Tag { Removed = true });

            Assert.Single(Alerts("DIALOG_WRITE_NOK"));
            Assert.Contains(Text("NFC_STATE_FINISH"), Texts(nfcPage));
            // After the failure the page is back to reading, so presenting the tag opens its
            // configuration again.
            Read(tag);
        }

        [Fact]
        public void WriteLeftBehindForTheNfcPageLeavesTheNextTagToBeRead()
        {
            Open();
            Menu(Read(TagOf(BLE)), "NFC_MENU_ACTION_WRITE");
            // Back leaves the configuration page with the write still pending; the next tag must
            // be read rather than written, so its hex must stay as it was.
            Back();
            var other = TagOf(BLE.Replace("P T 000001", "OTHER"));
            string pages = other.ReadUserHex();

            Read(other);

            Assert.Equal(pages, other.ReadUserHex());
        }

        [Fact]
        public void RetryAfterWriteFailedMidwayWritesTheHeaderOnce()
        {
            Open();
            var config = Read(TagOf(BLE));
            var torn = TagOf(BLE);
            // Removing the tag when WRITING_TAG is sent tears the write midway; the queued OK
            // answers the dialog that follows, and the retry goes to the next tag.
            MessagingCenter.Subscribe<DeviceManagerAdmin.App>(this, MessengerKeys.WRITING_TAG, app => torn.Removed = true);
            UserDialogs.Answers.Enqueue(Text("DIALOG_LABEL_OK"));

            Menu(config, "NFC_MENU_ACTION_WRITE");
            NfcAdapter.Default.Present(torn);
            MessagingCenter.Unsubscribe<DeviceManagerAdmin.App>(this, MessengerKeys.WRITING_TAG);
            // A blank tag takes the retry; reading its name back through Model shows the header
            // and record were written so the reader can parse them.
            var fresh = Tag.FromUserHex("");
            NfcAdapter.Default.Present(fresh);

            Assert.Equal("P T 000001", Model(fresh)?.name);
            Assert.Single(Alerts("DIALOG_WRITE_OK"));
        }

        /// <summary>
        /// The cases cover an eson tag, a two-record tag joined by the record marker, and an eson
        /// tag with a long JSON.
        /// </summary>
        [Theory]
        [InlineData("{\"title\":\"TagElasonBase\",\"version\":\"4.0.0\",\"name\":\"PUCK\",\"custom_frame\":{\"type\":\"string\",\"value\":\"010406\"}}", true)]
        [InlineData("{\"title\":\"TagBleValues\",\"version\":\"2.1.0\",\"name\":\"BLUE 1K\"}r/json{\"T\":21.5}", false)]
        [InlineData("{\"title\":\"TagElasonBase\",\"version\":\"4.0.0\",\"name\":\"PUCK 250 BYTES OF JSON ............................................................................................................................\",\"custom_frame\":{\"type\":\"string\",\"value\":\"010406\"}}", true)]
        public void WriteUsesTheHeaderOfTheTagsFamily(string json, bool eson)
        {
            Open();
            var tag = TagOf(json, eson);
            var config = Read(tag);
            var blank = Tag.FromUserHex("");

            Menu(config, "NFC_MENU_ACTION_WRITE");
            NfcAdapter.Default.Present(blank);

            // TagOf builds the expected bytes from the model's JSON with the header of the same
            // family; trailing '0' characters are trimmed so that padding after the record does
            // not count.
            string written = TagOf(Model(tag).toJson(), eson).ReadUserHex().TrimEnd('0');
            Assert.StartsWith(written, blank.ReadUserHex());
            Assert.Equal(Model(tag).name, Model(blank).name);
        }

        [Fact]
        public void ClearAfterConfirmingWipesTheNextTag()
        {
            Open();
            var tag = TagOf(BLE);
            var config = Read(tag);

            // With no answer queued, the first clear leaves the tag intact, as the following Read
            // shows; only the second clear, with OK queued, wipes it.
            Menu(config, "NFC_MENU_ACTION_CLEAR");
            config = Read(tag);
            UserDialogs.Answers.Enqueue(Text("DIALOG_LABEL_OK"));
            Menu(config, "NFC_MENU_ACTION_CLEAR");
            NfcAdapter.Default.Present(tag);

            // The first 2000 hex digits read back must all be zero.
            Assert.Equal(new string('0', 2000), tag.ReadUserHex(1000));
            Assert.Single(Alerts("DIALOG_OK_ERASE"));
        }

        [Fact]
        public void PowerOffAndOnWriteThePowerState()
        {
            Open();
            var tag = TagOf(BLE);
            var config = Read(tag);

            // Each power action takes effect on the next tag presented; the model read back holds
            // the power flag.
            Menu(config, "MENU_NFC_ACTION_POWEROFF");
            NfcAdapter.Default.Present(tag);
            Assert.False(Model(tag).power);
            Menu(config, "MENU_NFC_ACTION_POWERON");
            NfcAdapter.Default.Present(tag);
            Assert.True(Model(tag).power);
        }
    }
}
