/*
 * Tests the scan list opened from the home page's Bluetooth tile: one row per tag in the air,
 * search by name or MAC, type filters and the favourite star. Tags are registered through
 * BleApp.OpenScanList, which clears preferences and air first. Rows only change on Broadcast, so
 * each new search text or filter is followed by a broadcast before names are read. Favourites are
 * checked both through the preference keyed by the bare MAC and through the star label's font
 * family.
 */
using System.Linq;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.ViewModel.Bluetooth;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.BluetoothPages.BleApp;

namespace DeviceManagerAdmin.Tests.BluetoothPages
{
    /// <summary>
    /// The scan list from the home page's Bluetooth tile: rows, search, filters and favourites.
    /// </summary>
    public class ScanListTests
    {
        /// <summary>
        /// The star's font family tells the two states apart: Solid for a favourite, Regular
        /// otherwise.
        /// </summary>
        private const string Solid = "FontAwesome5Solid.otf#Regular";
        private const string Regular = "FontAwesome5Regular.otf#Regular";

        [Fact]
        public void ScanList_ShowsEachTagOnce_UntilLeft()
        {
            var temp = Tag("P T 1", "AA:BB:CC:00:00:01", "16 6E2A BBFE");
            var rht = Tag("P RHT 2", "AA:BB:CC:00:00:02", "16 6F2A 2D 6608");
            var page = OpenScanList(temp, rht);
            Broadcast(temp, rht);

            Assert.Equal(new[] { "P T 1", "P RHT 2" }, Names(page));
            var row = Rows(page)[0];
            // Row labels in order: an icon, the name, the MAC, the star and a chevron; the glyphs
            // are matched as they stand.
            Assert.Equal(new[] { "\uF2C7", "P T 1", "AA:BB:CC:00:00:01", "\uF005", "\uF054" }, Texts(row));
            Assert.Equal(Regular, All<Label>(Star(row)).Single().FontFamily);

            var model = (BluetoothViewModel)page.BindingContext;
            int heard = 0;
            // Counts NEW_TAG_BLE messages from the app while the list is closed.
            MessagingCenter.Subscribe<global::DeviceManagerAdmin.App, BluetoothTag>(this, "NEW_TAG_BLE", (app, tag) => heard++);
            Back();
            // This tag is added after leaving the page, so neither a message nor a third item may
            // appear.
            Plugin.BluetoothLE.SimulatedAir.Add(Tag("P T 3", "AA:BB:CC:00:00:03", "16 6E2A 0000"));
            MessagingCenter.Unsubscribe<global::DeviceManagerAdmin.App, BluetoothTag>(this, "NEW_TAG_BLE");
            Assert.Equal((0, 2), (heard, model.ItemsBle.Count));
        }

        [Fact]
        public void Search_KeepsNameOrMacMatches_AnyCase_ClearingListsAll()
        {
            var a = Tag("Kitchen", "AA:BB:CC:00:00:0A", "16 6E2A 0000");
            var b = Tag("Garage", "AA:BB:CC:00:00:0B", "16 6E2A 0000");
            var page = OpenScanList(a, b);
            var search = All<SearchBar>(page).Single();

            // Mixed case still matches "Kitchen", so the search ignores case.
            search.Text = "kITch";
            Broadcast(a, b);
            Assert.Equal(new[] { "Kitchen" }, Names(page));

            // A lower-case fragment of Garage's MAC matches the upper-case address.
            search.Text = "00:0b";
            Broadcast(a, b);
            Assert.Equal(new[] { "Garage" }, Names(page));

            // Empty search text lists every tag again.
            search.Text = "";
            Broadcast(a, b);
            Assert.Equal(new[] { "Kitchen", "Garage" }, Names(page));
        }

        [Fact]
        public void EachTypeFilter_ListsItsType_X_ListsAll()
        {
            var tags = new[]
            {
                Tag("T", "AA:BB:CC:00:00:11", "16 6E2A 0000"),
                Tag("RHT", "AA:BB:CC:00:00:12", "16 6F2A 2D 6608"),
                Tag("MOV", "AA:BB:CC:00:00:13", "16 712A 2C01 00"),
                Tag("MAG", "AA:BB:CC:00:00:14", "16 702A 0C00 01"),
                Tag("ANG", "AA:BB:CC:00:00:15", "16 732A 0100 0200 0300"),
                Tag("AI", "AA:BB:CC:00:00:16", "16 742A B004"),
            };
            var page = OpenScanList(tags);
            var filters = new[] { "CF_TEMP", "FILTER_RH", "FILTER_MOV", "FILTER_MAG", "FILTER_ANG", "FILTER_AI" };

            // Filters and tags share an index: filter i must list only tags[i].
            for (int i = 0; i < filters.Length; i++)
            {
                Filter(page, Text(filters[i]));
                Broadcast(tags);
                Assert.Equal(new[] { tags[i].Name }, Names(page));
                // After the "X" button every tag is listed again, in the order of the tags array.
                Filter(page, "X");
                Broadcast(tags);
                Assert.Equal(tags.Select(t => t.Name), Names(page));
            }
        }

        [Fact]
        public void Star_SavesAndRemovesFavourite_AndStaysWhenRebuilt()
        {
            var a = Tag("Fav", "AA:BB:CC:00:00:21", "16 6E2A 0000");
            var b = Tag("Other", "AA:BB:CC:00:00:22", "16 6E2A 0000");
            var page = OpenScanList(a, b);
            // The star stays the same view across the three taps, because no broadcast rebuilds
            // the rows in between.
            var star = Star(Rows(page)[0]);

            Tap(star);
            // A favourite is stored under the bare MAC, while custom frames use the MAC with a
            // leading underscore.
            Assert.True(Preferences.ContainsKey("AA:BB:CC:00:00:21"));
            Assert.Equal(Solid, All<Label>(star).Single().FontFamily);
            Tap(star);
            Assert.False(Preferences.ContainsKey("AA:BB:CC:00:00:21"));
            Assert.Equal(Regular, All<Label>(star).Single().FontFamily);
            // The third tap leaves "Fav" saved for the filter check.
            Tap(star);

            Filter(page, Text("FILTER_FAVORITE"));
            Broadcast(a, b);
            Assert.Equal(new[] { "Fav" }, Names(page));
            // The row is rebuilt after filtering, and it reads the saved preference, so its star
            // is solid again.
            Assert.Equal(Solid, All<Label>(Star(Rows(page)[0])).Single().FontFamily);
        }
    }
}
