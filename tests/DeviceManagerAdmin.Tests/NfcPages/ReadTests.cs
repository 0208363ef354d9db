/*
 * Drives the NFC page through the harness. Each test opens the page afresh with Open, which resets
 * NfcAdapter.Default and the recorded dialogs. It then presents tags through that adapter and
 * checks three outcomes: the page's state texts, the configuration page that a good read pushes,
 * and the error state left by failing tags or by a missing or switched-off adapter.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.Nfc;
using DeviceManagerAdmin.Views.Widgets.Cards;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.NfcPages.NfcApp;

namespace DeviceManagerAdmin.Tests.NfcPages
{
    public class ReadTests
    {
        [Fact]
        public void ReadOpensConfigurationWithSummaryAndARowPerParameter()
        {
            var page = Open();
            Assert.Contains(Text("NFC_STATE_WAIT"), Texts(page));
            Assert.Contains("\uF3CD", Texts(page));

            // Presenting on another task lets the page show its reading state, which the test
            // polls for, before the configuration page replaces it.
            Task.Run(() => NfcAdapter.Default.Present(TagOf(BLE)));
            WaitFor(() => Texts(page).Contains(Text("NFC_STATE_READING")) && Texts(page).Contains("\uF021"));
            // Once another page is current, it is the configuration page; page stays in hand so
            // its final state text can still be checked.
            WaitFor(() => Current != page);
            var config = Current;

            Assert.Contains(Text("NFC_STATE_FINISH"), Texts(page));
            var card = All<CardResume>(config).Single();
            Assert.Equal(("P T 000001", Text("BRAND_BLUETOOTH"), "2.1.0"), (card.TagName, card.TagTechno, card.TagVersion));
            Assert.Equal("1000", ((Entry)Row(config, "BRAND_BLUETOOTH", "interval")).Text);
            Assert.Equal(4L, ((Picker)Row(config, "BRAND_BLUETOOTH", "tx")).SelectedItem);
            Assert.False(((Switch)Row(config, "BRAND_BLUETOOTH", "led")).IsToggled);
            Assert.Equal("A1B2", ((Label)Row(config, "BRAND_IBEACON", "uuid")).Text);
            // Section uses Single, so a brand with no visible section throws
            // InvalidOperationException.
            Assert.Throws<System.InvalidOperationException>(() => Section(config, "BRAND_WIREPAS"));
            Assert.False(MenuShown(config, "NFC_MENU_ACTION_CF") || MenuShown(config, "NFC_MENU_ACTION_DATALOGGER"));
        }

        [Fact]
        public void FailedReadShowsErrorAndNextTagIsRead()
        {
            var page = Open();

            // Three failing tags come in turn: a removed tag, a short user hex and a
            // non-Ultralight tag. Each one leaves the error state, and the final Read shows that a
            // good tag is still read after them.
            NfcAdapter.Default.Present(new Tag { Removed = true });
            Assert.Contains(Text("NFC_STATE_ERROR"), Texts(page));
            Assert.Contains("\uF00D", Texts(page));
            NfcAdapter.Default.Present(Tag.FromUserHex("03FF0020"));
            Assert.Contains(Text("NFC_STATE_ERROR"), Texts(page));
            NfcAdapter.Default.Present(new Tag { Ultralight = false });
            Assert.Contains(Text("NFC_STATE_ERROR"), Texts(page));

            Read(TagOf(BLE));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void MissingOrSwitchedOffAdapterShowsTheErrorState(bool missing)
        {
            try
            {
                // A null adapter and a disabled one must both leave the page in its error state.
                Assert.Contains(Text("NFC_STATE_ERROR"), Texts(Open(missing ? null : new NfcAdapter { IsEnabled = false })));
            }
            finally
            {
                // NfcAdapter.Default is shared by every test, so an enabled adapter is put back
                // even when the assertion fails.
                NfcAdapter.Default = new NfcAdapter();
            }
        }
    }
}
