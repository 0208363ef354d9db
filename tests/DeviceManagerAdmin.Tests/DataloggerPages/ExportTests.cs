/*
 * Covers exporting a read log from the toolbar. One action sheet picks the format and a second
 * picks saving locally or mailing; the file goes to the external files path, named after the tag
 * and the current day. Answers are queued in UserDialogs.Answers before the command runs, and a
 * test that queues fewer answers than sheets stands for a cancelled choice. Each test then checks
 * what was written, alerted and mailed.
 */
using System;
using System.IO;
using System.Linq;
using Acr.UserDialogs;
using Plugin.BluetoothLE;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.DataloggerPages.TagApp;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    public class ExportTests
    {
        private static SimulatedTag ReadStandardLogger()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=2.0.0;");
            tag.Answer("LOG_DL", "LOG_START 2", "01/02/2026 10:00:00 21.5", "01/02/2026 10:10:00 21.7", "LOG_END");
            var page = OpenLogger(tag);
            // Waits for both rows so the export has data to write.
            WaitFor(() => Rows(page).Length == 2);
            return tag;
        }

        private static string Exported(SimulatedTag tag, string extension) =>
            Path.Combine(Android.App.Application.ExternalFilesPath, tag.Name + "_" + DateTime.Now.ToString("MM_dd_yyyy") + extension);

        private static void Export(params string[] answers)
        {
            foreach (string answer in answers)
                UserDialogs.Answers.Enqueue(answer);
            // The page has a single toolbar item, and its command starts the export using the
            // answers already queued.
            Current.ToolbarItems.Single().Command.Execute(null);
        }

        [Fact]
        public void SavedExportIsNamedAfterTagAndDateThenConfirmed()
        {
            var tag = ReadStandardLogger();

            Export("csv", "local");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_WRITE_OK"));
            // The CSV row separates day, time and value with semicolons.
            Assert.Contains("01/02/2026;10:10:00;21.7", File.ReadAllText(Exported(tag, ".csv")));
            // The format sheet lists txt, json and csv, then the DIALOG_OPTION button.
            Assert.Equal(new[] { "txt", "json", "csv", Text("DIALOG_OPTION") }, UserDialogs.Shown.First(d => d.Kind == DialogKind.ActionSheet).Buttons);
            Assert.Empty(Email.Composed);
        }

        [Fact]
        public void CancelledFormatOrActionWritesAndSendsNothing()
        {
            ReadStandardLogger();

            // The first export answers no sheet; the second picks csv but gives no answer to the
            // action sheet.
            Export();
            Export("csv");

            // Three sheets in all: one from the first export and two from the second.
            WaitFor(() => UserDialogs.Shown.Count(d => d.Kind == DialogKind.ActionSheet) == 3);
            // The directory may not exist when nothing was written, so a missing directory also
            // counts as empty.
            Assert.False(Directory.Exists(Android.App.Application.ExternalFilesPath) && Directory.EnumerateFiles(Android.App.Application.ExternalFilesPath).Any());
            Assert.False(Shown(DialogKind.Alert, "DIALOG_WRITE_OK"));
            Assert.Empty(Email.Composed);
        }

        [Fact]
        public void MailedExportGoesAsAttachment()
        {
            var tag = ReadStandardLogger();

            Export("json", "mail");

            WaitFor(() => Email.Composed.Any());
            // Mailing writes the same named file first and attaches it by its full path.
            Assert.Equal(Exported(tag, ".json"), Email.Composed.Single().Attachments.Single().FullPath);
            Assert.Contains("\"temperature\": \"21.7\"", File.ReadAllText(Exported(tag, ".json")));
        }

        [Fact]
        public void En12830LoggerAlsoOffersItsReport_OnceAfterReadingAgain()
        {
            var tag = NewTag();
            tag.Answer("FW_VERS", "VERS=3.0.0,EN12830;");
            tag.Answer("READ_CALIB_EN ", "CALIB=1;");
            tag.Answer("READ_DATA ", "EN12830 REPORT", "01/02/2026 10:00:00 4.5 LOG_END");
            var page = OpenLogger(tag, "1234");
            WaitFor(() => Rows(page).Length == 1);

            Export("EN12830", "local");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_WRITE_OK"));
            // The .en12830 report holds the raw READ_DATA lines, each followed by a newline, with
            // LOG_END kept.
            Assert.Equal("EN12830 REPORT\n01/02/2026 10:00:00 4.5 LOG_END\n", File.ReadAllText(Exported(tag, ".en12830")));

            lock (UserDialogs.Shown)
                UserDialogs.Shown.Clear();
            // Reads the log again, so the second export shows whether the report grew.
            Action("DATALOGGER_ACTION_READ");
            // Waits for the second READ_DATA and for the table to hold one row again rather than
            // two.
            WaitFor(() => tag.Received.Count(c => c.StartsWith("READ_DATA")) == 2 && Rows(page).Length == 1);
            Export("EN12830", "local");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_WRITE_OK"));
            // The content is unchanged, so the second read replaced the report instead of
            // appending a second copy.
            Assert.Equal("EN12830 REPORT\n01/02/2026 10:00:00 4.5 LOG_END\n", File.ReadAllText(Exported(tag, ".en12830")));
        }
    }
}
