/*
 * Runs the NFC data logger and security pages against simulated tags. Each test reads a tag, opens
 * a menu action and fills the page, then presents a blank tag to write and reads its model back.
 * TagBleBase200 keeps the calibration fields in the datalogger section, while TagBleBase300 moves
 * them to a calibration section. Another test checks that a write left behind after failing does
 * not alter the next tag read.
 */
using System;
using System.Linq;
using Android.Nfc;
using DeviceManagerAdmin.Views.Nfc.Datalogger;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.NfcPages.NfcApp;

namespace DeviceManagerAdmin.Tests.NfcPages
{
    public class DataloggerTests
    {
        /// <summary>
        /// CALIB and LOGGER are spliced into the sections each model expects; their values are the
        /// starting state that the page must overwrite.
        /// </summary>
        private const string CALIB = "\"CalibEN\":0,\"NbPolyVal\":1,\"PolyCoef\":[1.0],\"PolyExpo\":[1]";
        private const string LOGGER = "\"ReportDate\":\"01012023\",\"NbCalibVal\":1,\"TargetVal\":[0.0],\"MeasVal\":[0.1],\"EtalResult\":0,\"CalibDate\":\"01012023\",\"CalibHour\":\"08:00:00\",\"CalibTZ\":\"+01:00\"";
        private const string BLE_PWD = "\"ble\":{\"password\":{\"type\":\"string\",\"value\":\"0000\"}}";

        [Theory]
        [InlineData("{\"title\":\"TagBleBase200\",\"version\":\"2.1.0\",\"name\":\"DL 200\"," + BLE_PWD + ",\"datalogger\":{" + CALIB + "," + LOGGER + "}}", "datalogger")]
        [InlineData("{\"title\":\"TagBleBase300\",\"version\":\"3.0.2\",\"name\":\"DL 300\"," + BLE_PWD + ",\"calibration\":{" + CALIB + "},\"datalogger\":{" + LOGGER + "}}", "calibration")]
        public void DataloggerWritesReportCalibrationAndCoefficients(string json, string calibSection)
        {
            Open();
            Menu(Read(TagOf(json)), "NFC_MENU_ACTION_DATALOGGER");
            WaitFor(() => Current is DataloggerNfcPage);
            var page = Current;
            var dates = All<DatePicker>(page).ToList();
            // The first date picker feeds ReportDate and the second CalibDate, both written as
            // ddMMyyyy, so 1 February 2024 becomes 01022024.
            dates[0].Date = new DateTime(2024, 2, 1);
            dates[1].Date = new DateTime(2024, 2, 2);
            All<TimePicker>(page).Single().Time = new TimeSpan(9, 5, 3);
            All<Picker>(page).Single().SelectedItem = "+09:00";
            // Turning every switch on raises EtalResult and CalibEN from 0 to 1.
            All<Switch>(page).ToList().ForEach(s => s.IsToggled = true);

            Tap(All<ButtonLargeIcon>(page).First());
            WaitFor(() => Current is ConfigCoeffPage);
            var entries = All<Entry>(Current).ToList();
            // The entries come as coefficient and exponent pairs; the one stored pair shows as 1
            // and 1, and the rest are empty.
            Assert.Equal(new[] { "1", "1", "", "", "", "" }, entries.Select(e => e.Text));
            // A comma decimal is read as 1.5, and filling the second pair raises NbPolyVal to 2
            // with exponent 0.
            entries[0].Text = "1,5";
            entries[2].Text = "-0.25";
            entries[3].Text = "0";
            Tap(All<ButtonLargeIcon>(Current).Single());
            WaitFor(() => Current == page);
            Tap(All<ButtonLargeIcon>(page).Last());
            var blank = Tag.FromUserHex("");
            NfcAdapter.Default.Present(blank);

            Assert.Single(Alerts("DIALOG_WRITE_OK"));
            var written = JObject.Parse(Model(blank).toJson());
            Assert.Equal("01022024|1|02022024|09:05:03|+09:00", string.Join("|", new[] { "ReportDate", "EtalResult", "CalibDate", "CalibHour", "CalibTZ" }.Select(k => written["datalogger"][k])));
            Assert.Equal("1|2|1.5,-0.25|1,0", string.Join("|", written[calibSection]["CalibEN"], written[calibSection]["NbPolyVal"],
                string.Join(",", written[calibSection]["PolyCoef"]), string.Join(",", written[calibSection]["PolyExpo"])));

            // After a successful write, a removed tag gives no failure alert, so the page is no
            // longer waiting to write.
            NfcAdapter.Default.Present(new Tag { Removed = true });
            Assert.Empty(Alerts("DIALOG_WRITE_NOK"));
        }

        [Fact]
        public void FailedWriteLeftBehindForTheNfcPageLeavesTheNextTagToBeRead()
        {
            Open();
            var tag = TagOf("{\"title\":\"TagBleBase200\",\"version\":\"2.1.0\",\"name\":\"DL 200\"," + BLE_PWD + ",\"datalogger\":{" + CALIB + "," + LOGGER + "}}");
            Menu(Read(tag), "NFC_MENU_ACTION_DATALOGGER");
            WaitFor(() => Current is DataloggerNfcPage);
            Tap(All<ButtonLargeIcon>(Current).Last());
            // The write fails on a removed tag; going back twice returns to the NFC page with that
            // write left behind.
            NfcAdapter.Default.Present(new Tag { Removed = true });
            Back();
            Back();
            string pages = tag.ReadUserHex();

            // Reading the same tag again must leave its pages unchanged, so the left-behind write
            // is not applied.
            Read(tag);

            Assert.Equal(pages, tag.ReadUserHex());
        }

        [Fact]
        public void SecurityWritesTheBlePassword()
        {
            Open();
            Menu(Read(TagOf("{\"title\":\"TagBleBase200\",\"version\":\"2.1.0\",\"name\":\"DL 200\"," + BLE_PWD + "}")), "NFC_MENU_ACTION_SECURITY");
            WaitFor(() => Current is ConfigSecurityPage);
            var entry = All<Entry>(Current).Single();
            // The entry starts with the password read from the ble section.
            Assert.Equal("0000", entry.Text);

            entry.Text = "4321";
            Tap(All<ButtonLargeIcon>(Current).Single());
            var blank = Tag.FromUserHex("");
            NfcAdapter.Default.Present(blank);

            Assert.Single(Alerts("DIALOG_WRITE_OK"));
            Assert.Equal("4321", Model(blank).ble["password"].value);
        }
    }
}
