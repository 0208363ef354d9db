/*
 * Runs the saved-files path end to end. Two files put in the app's files folder are listed by
 * name, the first opens in a viewer, and the viewer's toolbar command mails it as an attachment.
 * The last part turns mail support off to check that a failed export throws and still clears the
 * view model's busy flag.
 */
using System.IO;
using System.Linq;
using DeviceManagerAdmin.Views;
using DeviceManagerAdmin.Views.Widgets.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.DataloggerPages.TagApp;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    public class SavedFilesTests
    {
        [Fact]
        public void SavedFilesListsOpensAndMailsAFile()
        {
            Reset();
            Directory.CreateDirectory(Android.App.Application.ExternalFilesPath);
            // B is written before A, so the A-then-B order asserted below is not the write order.
            File.WriteAllText(Path.Combine(Android.App.Application.ExternalFilesPath, "B_03_01_2026.txt"), "second");
            File.WriteAllText(Path.Combine(Android.App.Application.ExternalFilesPath, "A_03_01_2026.csv"), "Day;Time;Value");

            OpenTile<FileListPage>("MENU_FILE_SAVE");
            var rows = All<ListView>(Current).Single().TemplatedItems.Cast<ViewCell>().Select(c => (ButtonLargeIcon)c.View).ToList();
            Assert.Equal(new[] { "A_03_01_2026.csv", "B_03_01_2026.txt" }, rows.Select(r => r.TextValue));

            Tap(rows[0]);
            WaitFor(() => Current is ViewFilePage);
            Assert.Contains("Day;Time;Value", Texts(Current));

            Current.ToolbarItems.Single().Command.Execute(null);
            WaitFor(() => Email.Composed.Any());
            Assert.Equal(Path.Combine(Android.App.Application.ExternalFilesPath, "A_03_01_2026.csv"), Email.Composed.Single().Attachments.Single().FullPath);

            // A phone without mail: composing throws, and the page is not left busy.
            Email.Supported = false;
            try
            {
                var export = (MvvmHelpers.Interfaces.IAsyncCommand)Current.ToolbarItems.Single().Command;
                Assert.ThrowsAsync<FeatureNotSupportedException>(() => export.ExecuteAsync()).Wait();
                Assert.False(((DeviceManagerAdmin.ViewModel.ViewFileViewModel)Current.BindingContext).IsBusy);
            }
            finally
            {
                // Email.Supported is shared static state; restoring it in finally keeps later
                // tests able to compose mail even when an assertion fails.
                Email.Supported = true;
            }
        }
    }
}
