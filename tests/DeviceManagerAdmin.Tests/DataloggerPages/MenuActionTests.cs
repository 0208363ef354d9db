/*
 * Drives the Bluetooth data logger page's menu actions against a simulated tag. For each action it
 * checks the command text the tag receives and the toast, alert or page the app shows in return.
 * ReadLogger first brings a password-protected logger to its read table, so every Received index
 * below starts after its reading commands. Answer keys that end in a space match commands followed
 * by the password and arguments, as the Received assertions show. The password 1234 is the first
 * queued dialog answer, so it answers the first prompt.
 */
using System;
using System.Linq;
using Acr.UserDialogs;
using DeviceManagerAdmin.Views.Bluetooth.Datalogger;
using Plugin.BluetoothLE;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.DataloggerPages.TagApp;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    public class MenuActionTests
    {
        /// <summary>
        /// An EN12830 logger, password 1234, calibration on, read to its end.
        /// </summary>
        private static SimulatedTag ReadLogger(params string[] answers)
        {
            var tag = NewTag();
            // A version answer carrying EN12830 takes the path where the calibration state and the
            // data are read with commands that take the password, unlike the LOG_DL path in
            // ReadAgainReplacesTheTable.
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");
            // CALIB=1 makes calibration the state last read, so the first toggle in
            // CalibrationTogglesTheStateLastRead sends 0.
            tag.Answer("READ_CALIB_EN ", "CALIB=1;");
            tag.Answer("READ_DATA ", "01/02/2026 10:00:00 4.5 LOG_END");
            var page = OpenLogger(tag, new[] { "1234" }.Concat(answers).ToArray());
            // One row means READ_DATA's answer was parsed up to LOG_END; by then the tag has
            // received FW_VERS, READ_CALIB_EN and READ_DATA, which is why
            // CalibrationTogglesTheStateLastRead skips three.
            WaitFor(() => Rows(page).Length == 1);
            return tag;
        }

        private static bool Toast(string key) => Shown(DialogKind.Toast, key);

        [Theory]
        [InlineData("OK", "DIALOG_DATALOGGER_SUCESS_START")]
        [InlineData("ERROR", "DIALOG_DATALOGGER_FAIL_START")]
        public void StartSendsDateTimeAndGmtWithThePassword(string answer, string toast)
        {
            var tag = ReadLogger();
            tag.Answer("DATALOGGER_START ", answer);

            Action("DATALOGGER_ACTION_START");
            WaitFor(() => Current is StartDataloggerPage);
            // These are the start page's only pickers; the command below writes the date as
            // day/month/year, so 4 March 2026 becomes 04/03/2026.
            All<DatePicker>(Current).Single().Date = new DateTime(2026, 3, 4);
            All<TimePicker>(Current).Single().Time = new TimeSpan(8, 30, 5);
            All<Picker>(Current).Single().SelectedItem = "+02:00";
            Press("DATALOGGER_START");

            WaitFor(() => Toast(toast));
            // After the answer the start page closes itself, leaving the logger page current.
            Assert.IsType<DataloggerPage>(Current);
            Assert.Equal("DATALOGGER_START 1234 04/03/2026 08:30:05 +02:00", tag.Received.Last());
            // FW_VERS sent once shows that returning to the logger page does not read the firmware
            // again.
            Assert.Single(tag.Received, "FW_VERS");
        }

        [Theory]
        [InlineData("OK", "DIALOG_DATALOGGER_SUCESS_STOP")]
        [InlineData("NOT_STARTED", "DIALOG_DATALOGGER_ALREADY_STOPPED")]
        [InlineData("ERROR", "DIALOG_DATALOGGER_FAIL_STOP")]
        public void StopGivesTheToastOfItsOutcome(string answer, string toast)
        {
            var tag = ReadLogger();
            tag.Answer("DATALOGGER_STOP ", answer);

            Action("DATALOGGER_ACTION_STOP");

            WaitFor(() => Toast(toast));
            // The stop command carries only the password, with no date or offset.
            Assert.Equal("DATALOGGER_STOP 1234", tag.Received.Last());
        }

        [Fact]
        public void CalibrationTogglesTheStateLastRead()
        {
            var tag = ReadLogger();
            // The first toggle sends 0, the opposite of CALIB=1 read at opening; the reply CALIB=0
            // becomes the new state, so the second toggle sends 1.
            tag.Answer("SET_CALIB_EN ", "CALIB=0;");
            Action("DATALOGGER_ACTION_EN");
            WaitFor(() => Toast("DIALOG_DATALOGGER_CALIB_DIS"));

            tag.Answer("SET_CALIB_EN ", "CALIB=1;");
            Action("DATALOGGER_ACTION_EN");
            WaitFor(() => Toast("DIALOG_DATALOGGER_CALIB_EN"));

            Assert.Equal(new[] { "SET_CALIB_EN 1234 0", "SET_CALIB_EN 1234 1" }, tag.Received.Skip(3));
        }

        [Fact]
        public void CalibrationWithAWrongPasswordGivesTheAlert()
        {
            var tag = ReadLogger();
            // BAD_PWD is the reply that gives an alert rather than a toast.
            tag.Answer("SET_CALIB_EN ", "BAD_PWD");

            Action("DATALOGGER_ACTION_EN");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_BAD_PWD"));
        }

        [Fact]
        public void ReadAgainReplacesTheTable()
        {
            var tag = NewTag();
            // A 2.0.0 version without EN12830 reads through LOG_DL and asks no password, so
            // OpenLogger gets no answers.
            tag.Answer("FW_VERS", "VERS=2.0.0;");
            // LOG_START carries the row count, then one line per row follows, and LOG_END closes
            // the read.
            tag.Answer("LOG_DL", "LOG_START 1", "01/02/2026 10:00:00 21.5", "LOG_END");
            var page = OpenLogger(tag);
            WaitFor(() => Rows(page).Length == 1);
            // This answer replaces the first for LOG_DL; the read action must clear the old row
            // rather than append, or three rows would show.
            tag.Answer("LOG_DL", "LOG_START 2", "02/02/2026 10:00:00 22.5", "02/02/2026 10:10:00 22.7", "LOG_END");

            Action("DATALOGGER_ACTION_READ");

            // Waiting for DATALOGGER_FINISH as well as the row count makes sure the read is done
            // and not caught between rows.
            WaitFor(() => Rows(page).Length == 2 && Texts(page).Contains(Text("DATALOGGER_FINISH")));
            Assert.Equal(new[] { "02/02/2026 10:00:00 22.5", "02/02/2026 10:10:00 22.7" }, Rows(page));
        }

        [Fact]
        public void EraseSendsLogRstAndToasts()
        {
            var tag = ReadLogger();
            // LOG_RST is sent bare, without the password the other commands carry.
            tag.Answer("LOG_RST", "OK");

            Action("DATALOGGER_ACTION_ERASE");

            WaitFor(() => Toast("DATALOGGER_ERASE_SUCESS"));
            Assert.Equal("LOG_RST", tag.Received.Last());
        }

        [Fact]
        public void ReportShowsDateCountAndPairsOnceComplete()
        {
            var tag = ReadLogger();
            // The report arrives over two lines: infos gives the date and the pair count 2, then
            // TargetValN:target=measured pairs; the pairs show only once the second, 20.0=19.9,
            // has come.
            tag.Answer("READ_REPORT_VAL ", "infos=12/01/2026,2;TargetVal1:0.0=0.1;", "TargetVal2:20.0=19.9;");

            Action("DATALOGGER_ACTION_REPORT");

            WaitFor(() => Current is CalibrationResultPage && Seen(Current).Contains("19.9"));
            Assert.Subset(Seen(Current).ToHashSet(), new[] { "12/01/2026", "2", "0.0", "0.1", "20.0" }.ToHashSet());
            Assert.Equal("READ_REPORT_VAL 1234", tag.Received.Last());
        }

        [Fact]
        public void AnIncompleteReportShowsNoPair()
        {
            var tag = ReadLogger();
            // The count says 3 but only two pairs come, so the report stays incomplete: the date
            // shows but no pair does.
            tag.Answer("READ_REPORT_VAL ", "infos=12/01/2026,3;TargetVal1:0.0=0.1;TargetVal2:20.0=19.9;");

            Action("DATALOGGER_ACTION_REPORT");

            WaitFor(() => Current is CalibrationResultPage && Seen(Current).Contains("12/01/2026"));
            Assert.DoesNotContain("0.1", Seen(Current));
        }

        [Fact]
        public void CoefficientsShowAsTheyArrive()
        {
            var tag = ReadLogger();
            // Only A and B arrive; the third coefficient's label must not be seen, since Seen
            // skips hidden labels.
            tag.Answer("READ_CALIB_COEF ", "A=1.5;", "B=-0.2;");

            Action("DATALOGGER_ACTION_READ_CALIB");

            WaitFor(() => Current is CoefficientsPage && Seen(Current).Contains("-0.2"));
            Assert.Contains("1.5", Seen(Current));
            Assert.DoesNotContain(Text("CALIB_COEFF_C"), Seen(Current));
            Assert.Equal("READ_CALIB_COEF 1234", tag.Received.Last());
        }

        [Fact]
        public void WithoutConnectionAnActionGivesTheDisconnectedAlert()
        {
            var tag = ReadLogger();
            // Disconnect first raises the state alert; the later error alert is a separate dialog,
            // checked by both message and title.
            tag.Disconnect();
            WaitFor(() => Shown(DialogKind.Alert, "STATE_TAG_DISCONNECTED"));

            Action("DATALOGGER_ACTION_ERASE");

            WaitFor(() => UserDialogs.Shown.Any(d => d.Message == Text("DIALOG_TAG_DISCONNECTED") && d.Title == Text("DIALOG_ERROR_TITLE")));
            // No LOG_RST reaching the tag shows the action stopped before sending.
            Assert.DoesNotContain("LOG_RST", tag.Received);
        }
    }
}
