/*
 * Drives the app from its Android start through the home page: the phone name and welcome text,
 * each menu tile opening its page, and the two About buttons handing off to mail and the browser.
 * Each test calls Start, which first pops pages left by an earlier test, then taps views and polls
 * Current until the expected page appears.
 */
using System.Linq;
using DeviceManagerAdmin.Views;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Nfc;
using DeviceManagerAdmin.Views.Widgets;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;

namespace DeviceManagerAdmin.Tests.App
{
    public class StartTests
    {
        [Fact]
        public void HomePageShowsPhoneNameAndWelcome()
        {
            // Set before Start, so the home page built at launch reads this name.
            DeviceInfo.Name = "Phone of test";
            var home = Start().CurrentPage;

            Assert.IsType<MainPage>(home);
            Assert.Contains("Phone of test", Texts(home));
            Assert.Contains(Text("COMMON_WELCOME"), Texts(home));
        }

        [Theory]
        [InlineData("MENU_NFC_CONFIG", typeof(MainNfcPage))]
        [InlineData("MENU_BLE", typeof(BluetoothPage))]
        [InlineData("MENU_FILE_SAVE", typeof(FileListPage))]
        public void EachTileOpensItsPage(string tile, System.Type page)
        {
            var home = Start().CurrentPage;

            // Single throws unless exactly one tile carries the translated label, so a renamed or
            // duplicated key fails here and not at the wait.
            Tap(All<CustomFrame>(home).Single(f => f.Value == Text(tile)));

            // The page is compared by exact type, so a subclass of the expected page would not
            // pass.
            WaitFor(() => Current.GetType() == page);
        }

        [Fact]
        public void AboutButtonsHandOnSupportAndSite()
        {
            var home = Start().CurrentPage;
            // About is a label found by its translated text, not a home tile.
            Tap(All<Label>(home).Single(l => l.Text == Text("MENU_ABOUT")));
            WaitFor(() => Current is AboutPage);

            var buttons = All<Views.Widgets.Buttons.ButtonLargeIcon>(Current).ToList();
            Tap(buttons.Single(b => b.TextValue == Text("HELP_CONTACT_SUPPORT")));
            Tap(buttons.Single(b => b.TextValue == Text("HELP_VISIT_WEBSITE")));

            // Both hand-offs are awaited together: a mailto URI through Launcher and any URI
            // through Browser.
            WaitFor(() => Launcher.Opened.Any(u => u.Scheme == "mailto") && Browser.Opened.Any());
        }
    }
}
