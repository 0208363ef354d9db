/*
 * Exercises the advertising page reached by tapping a scan-list row, plus the chart and
 * custom-frame pages it leads to. Each test puts SimulatedTags in the air through BleApp and opens
 * the page. It then changes a tag's Rssi or Advertisement and calls Broadcast, and checks the
 * page, chart or table after each simulated advertisement. Cards are read as "name=value", and
 * only visible cards count, so the cards for readings a type lacks are left out.
 */
using System.Linq;
using DeviceManagerAdmin.ViewModel.Bluetooth;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Bluetooth.Chart;
using DeviceManagerAdmin.Views.Bluetooth.CustomFrame;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using DeviceManagerAdmin.Views.Widgets.Cards;
using Microcharts.Forms;
using Plugin.BluetoothLE;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.BluetoothPages.BleApp;

namespace DeviceManagerAdmin.Tests.BluetoothPages
{
    /// <summary>
    /// A row of the scan list opens the tag's advertising page, its chart and its custom frame choice.
    /// </summary>
    public class AdvertisingTests
    {
        private static AdvertisingPage OpenTag(SimulatedTag tag)
        {
            // OpenScanList clears the air first, so this tag is the only one and Single on the
            // rows holds.
            var list = OpenScanList(tag);
            Tap(Rows(list).Single());
            WaitFor(() => Current is AdvertisingPage);
            return (AdvertisingPage)Current;
        }

        private static string[] Cards(Page page) =>
            All<CardValueClickable>(page).Where(c => c.IsVisible).Select(c => c.TextName + "=" + c.Value).ToArray();

        private static ChartView OpenChart(Page page, string card)
        {
            // Single throws unless exactly one visible card has this name.
            Tap(All<CardValueClickable>(page).Single(c => c.IsVisible && c.TextName == card));
            WaitFor(() => Current is ChartPage);
            return All<ChartView>(Current).Single();
        }

        [Fact]
        public void Row_OpensAdvertising_EachBroadcastRefreshes()
        {
            // Packet prepends the data length: "16 6F2A 2D 6608" is six bytes, so the tag
            // advertises 06 16 6F 2A 2D 66 08.
            var tag = Tag("A RHT", "AA:BB:CC:00:00:31", "16 6F2A 2D 6608", -72);
            var page = OpenTag(tag);

            Assert.Equal(new[] { "A RHT", "AA:BB:CC:00:00:31" }, Texts(page).Take(2));
            // Rssi is shown without its sign: -72 becomes 72.
            Assert.Equal(new[] { "Rssi=72", Text("FILTER_RH") + "=45%", Text("CF_TEMP") + "=21.5°" }, Cards(page));

            tag.Rssi = -50;
            tag.Advertisement = Packet("16 6F2A 32 FC08");
            tag.Broadcast();
            // The assertion follows Broadcast with no WaitFor, so the cards must update within
            // that call.
            Assert.Equal(new[] { "Rssi=50", Text("FILTER_RH") + "=50%", Text("CF_TEMP") + "=23°" }, Cards(page));
        }

        [Theory]
        [InlineData("FF FFFF 01", 0)]
        [InlineData("16 6E2A 0000", 1)]
        [InlineData("16 742A B004", 1)]
        [InlineData("16 752A 9600", 1)]
        [InlineData("16 702A 0C00 01", 2)]
        [InlineData("16 712A 0C00 01", 2)]
        [InlineData("16 722A 0C00 01", 2)]
        [InlineData("16 732A 0100 0200 0300", 3)]
        public void Advertising_ShowsOneCardPerReadingOfTheType(string ad, int cards)
        {
            var page = OpenTag(Tag("C " + ad, "AA:BB:CC:00:00:32", ad));

            // The extra card is Rssi, shown even for the FF frame that has no reading cards.
            Assert.Equal(cards + 1, Cards(page).Length);
        }

        [Fact]
        public void Card_OpensChart_PointAndRowPerBroadcast_StartsOverAfter50()
        {
            var tag = Tag("H T", "AA:BB:CC:00:00:33", "16 6E2A 0000", -70);
            var chart = OpenChart(OpenTag(tag), Text("CF_TEMP"));
            // The chart page's ListView holds one row per chart entry, so it is counted alongside
            // the chart.
            var table = All<ListView>(Current).Single();
            // The baseline is taken after opening, as the chart may already hold a point from the
            // first advertisement.
            int points = chart.Chart.Entries.Count();

            tag.Rssi = -65;
            tag.Advertisement = Packet("16 6E2A 3408");
            tag.Broadcast();
            Assert.Equal(points + 1, chart.Chart.Entries.Count());
            Assert.Equal(21f, chart.Chart.Entries.Last().Value);
            Assert.Equal(points + 1, table.TemplatedItems.Count);
            // Skip(1) drops the row's first label; the remaining labels are the Rssi 65 and the
            // reading 21.
            Assert.Equal(new[] { "65", "21" }, Texts(table.TemplatedItems.Cast<ViewCell>().Last().View).Skip(1));

            // Broadcast until there are 50 entries; the next broadcast must start the chart over
            // with one entry instead of adding a 51st.
            while (chart.Chart.Entries.Count() < 50)
                tag.Broadcast();
            tag.Broadcast();
            Assert.Single(chart.Chart.Entries);
        }

        [Theory]
        [InlineData("Rssi", "16 6E2A 0000", -60, "16 6E2A 0000", -50)]
        [InlineData("FILTER_RH", "16 6F2A 2D 6608", 45, "16 6F2A 32 6608", 50)]
        [InlineData("TITLE_COUNTER", "16 702A 0C00 01", 12, "16 702A 0D00 01", 13)]
        [InlineData("TITLE_STATE", "16 722A 0700 01", 1, "16 722A 0700 00", 0)]
        [InlineData("BLE_AXIS_Z", "16 732A 0100 0200 88FF", -120, "16 732A 0100 0200 0300", 3)]
        [InlineData("FILTER_AI", "16 742A B004", 1200, "16 742A 0000", 0)]
        [InlineData("TITLE_DISTANCE", "16 752A 9600", 150, "16 752A 9700", 151)]
        public void Chart_FollowsTheReadingOfItsCard(string card, string ad, float first, string next, float then)
        {
            var tag = Tag("R " + card, "AA:BB:CC:00:00:35", ad);
            // The Rssi card has a literal name, while every other card name is a translation key.
            var chart = OpenChart(OpenTag(tag), card == "Rssi" ? card : Text(card));
            // The first entry holds the reading of the advertisement present when the chart
            // opened.
            Assert.Equal(first, chart.Chart.Entries.First().Value);

            tag.Rssi = -50;
            tag.Advertisement = Packet(next);
            tag.Broadcast();
            Assert.Equal(then, chart.Chart.Entries.Last().Value);
        }

        [Fact]
        public void CustomFrame_SavedUnderMac_DecodesTheTag_ThenRemoved()
        {
            // Before any custom type is saved, this FF frame shows only the Rssi card, as the last
            // assertion confirms once the custom frame is removed.
            var tag = Tag("F ID", "AA:BB:CC:00:00:34", "FF FFFF 3408");
            var page = OpenTag(tag);
            Tap(All<ButtonLargeIcon>(page).Single(b => b.TextValue == Text("OPT_ADD_CUSTOM")));
            WaitFor(() => Current is CustomFrameOptionsPage);
            var options = Current;

            Assert.Subset(Texts(options).ToHashSet(), new[] { "F ID", "AA:BB:CC:00:00:34", "\uF02B" }.ToHashSet());
            var picker = All<Picker>(options).Single();
            Assert.Equal(new[] { "humidity", "movement", "temperature" }, picker.ItemsSource.Cast<string>().OrderBy(n => n));
            Tap(All<ButtonLargeIcon>(options).Single());
            // Tapping save before a type is picked leaves the options page in place.
            Assert.Same(options, Current);
            picker.SelectedItem = "temperature";
            All<Entry>(options).Single().Text = "fridge";
            Tap(All<ButtonLargeIcon>(options).Single());
            WaitFor(() => Current is AdvertisingPage);
            // The choice is stored as type/label under the MAC with a leading underscore.
            Assert.Equal("temperature/fridge", Preferences.Get("_AA:BB:CC:00:00:34", ""));
            tag.Broadcast();
            // The next broadcast applies the saved type, so the same bytes now show a temperature
            // card.
            Assert.Equal(new[] { "Rssi=60", Text("CF_TEMP") + "=21°" }, Cards(page));

            Back();
            var list = (BluetoothPage)Current;
            // The list is filtered to custom tags and refreshed by a broadcast before the row is
            // tapped again.
            Filter(list, Text("FILTER_CUSTOM"));
            tag.Broadcast();
            Tap(Rows(list).Single());
            WaitFor(() => Current is AdvertisingPage);
            var option = All<ButtonLargeIcon>(Current).Single(b => b.TextValue == Text("OPT_REM_CUSTOM"));
            // The same button now removes the custom frame, and it is kept so its text can be
            // checked after it flips back to the add label.
            Tap(option);
            tag.Broadcast();

            Assert.False(Preferences.ContainsKey("_AA:BB:CC:00:00:34"));
            // The model's single item must lose its Custom flag after the broadcast that follows
            // removal.
            Assert.False(((BluetoothViewModel)list.BindingContext).ItemsBle.Single().Custom);
            Assert.Equal(Text("OPT_ADD_CUSTOM"), option.TextValue);
            Assert.Equal(new[] { "Rssi=60" }, Cards(Current));
        }
    }
}
