/*
 * Drives the datalogger page against a scripted tag for the two firmware answers the tests set up.
 * A plain VERS answer leads to LOG_DL and a log framed by LOG_START and LOG_END. A VERS answer
 * with EN12830 needs a password and leads to READ_CALIB_EN and READ_DATA, each sent with the
 * password appended. Tests poll for rows or the finish text, and the received command list checks
 * that nothing else was sent.
 */
using System.Linq;
using Acr.UserDialogs;
using DeviceManagerAdmin.Service;
using DeviceManagerAdmin.ViewModel.Bluetooth.Datalogger;
using DeviceManagerAdmin.Views.Bluetooth.Datalogger;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.DataloggerPages.TagApp;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    public class DataloggerPageTests
    {
        [Fact]
        public void StandardLoggerReadsItsLogIntoTheTable()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=2.0.0;");
            // LOG_START carries the row count and LOG_END closes the log; neither appears as a
            // table row.
            tag.Answer("LOG_DL", "LOG_START 2", "01/02/2026 10:00:00 21.5", "01/02/2026 10:10:00 21.7", "LOG_END");

            var page = OpenLogger(tag);

            WaitFor(() => Texts(page).Contains(Text("DATALOGGER_FINISH")));
            Assert.Equal(new[] { "01/02/2026 10:00:00 21.5", "01/02/2026 10:10:00 21.7" }, Rows(page));
            Assert.Equal(new[] { "FW_VERS", "LOG_DL" }, tag.Received);
        }

        [Fact]
        public void RowsArrivingInQuickSuccessionAllReachTheTableInTheirOrder()
        {
            var tag = NewTag();
            // With zero delay all 300 rows arrive back to back, which checks that none is lost or
            // reordered on the way to the table.
            tag.AnswerDelay = System.TimeSpan.Zero;
            var rows = Enumerable.Range(0, 300).Select(i => "01/02/2026 10:00:00 " + i).ToArray();
            tag.Answer("FW_VERS", "VERS=2.0.0;");
            tag.Answer("LOG_DL", new[] { "LOG_START 300" }.Concat(rows).Concat(new[] { "LOG_END" }).ToArray());

            var page = OpenLogger(tag);

            // Waits on the view model's TableItems count, then compares the rendered rows in
            // order.
            WaitFor(() => ((DataloggerViewModel)page.BindingContext).TableItems.Count == rows.Length);
            Assert.Equal(rows, Rows(page));
        }

        [Fact]
        public void En12830LoggerAsksThePasswordThenReadsCalibrationAndData()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");
            // The key ends with a space, while the tag receives the command with the password
            // appended, as the Received check shows.
            tag.Answer("READ_CALIB_EN ", "CALIB=1;");
            // LOG_END shares a line with the last row, yet the table shows that row without it.
            tag.Answer("READ_DATA ", "EN12830 REPORT", "01/02/2026 10:00:00 4.5", "01/02/2026 10:10:00 4.7 LOG_END");

            var page = OpenLogger(tag, "1234");

            WaitFor(() => Texts(page).Contains(Text("DATALOGGER_FINISH")) && Rows(page).Length == 2);
            Assert.Equal(new[] { "01/02/2026 10:00:00 4.5", "01/02/2026 10:10:00 4.7" }, Rows(page));
            Assert.Equal(new[] { "FW_VERS", "READ_CALIB_EN 1234", "READ_DATA 1234" }, tag.Received);
            // CALIB=1 from the calibration read sets the flag on the tag held by DataService.
            Assert.True(DataService.getInstance().BluetoothTag.DataloggerEn12830.IsCalibration);
        }

        [Fact]
        public void En12830LoggerWithoutPasswordSendsNothing()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");

            // Without a password only FW_VERS goes out before the password alert.
            OpenLogger(tag);

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_PW_NEEDED"));
            Assert.Equal(new[] { "FW_VERS" }, tag.Received);
        }

        [Fact]
        public void WrongPasswordGivesItsAlert()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");
            // Both password-protected commands are scripted to answer BAD_PWD.
            tag.Answer("READ_CALIB_EN ", "BAD_PWD");
            tag.Answer("READ_DATA ", "BAD_PWD");

            OpenLogger(tag, "0000");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_BAD_PWD"));
        }

        [Fact]
        public void LoggerNotStartedOffersToStartIt()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");
            tag.Answer("READ_CALIB_EN ", "CALIB=0;");
            tag.Answer("READ_DATA ", "NOT_STARTED");

            // NOT_STARTED from READ_DATA raises a confirm, and the extra argument is the
            // translated new-datalogger text, after which StartDataloggerPage must open.
            OpenLogger(tag, "1234", Text("DIALOG_NEW_DATALOGGER"));

            WaitFor(() => Current is StartDataloggerPage);
            Assert.True(Shown(DialogKind.Confirm, "DIALOG_NOT_STARTED"));
        }
    }
}
