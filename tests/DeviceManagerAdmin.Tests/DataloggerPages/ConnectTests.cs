/*
 * Checks the connect flow from a tag's advertising page. TagApp supplies a tag that answers
 * commands with scripted notifications and records each command it receives. Pressing connect must
 * send five diagnostic commands in order and show their values. A reconnect must drop the earlier
 * values, and a disconnection or a failed connection must raise the matching alert.
 */
using System.Linq;
using Acr.UserDialogs;
using DeviceManagerAdmin.Views.Bluetooth;
using DeviceManagerAdmin.Views.Bluetooth.Connect;
using Xunit;
using static DeviceManagerAdmin.Tests.AppHarness;
using static DeviceManagerAdmin.Tests.DataloggerPages.TagApp;

namespace DeviceManagerAdmin.Tests.DataloggerPages
{
    public class ConnectTests
    {
        [Fact]
        public void ConnectPageShowsTheDiagnosticsOfEachConnectionThenTheDisconnection()
        {
            var tag = NewTag();
            // Answers are scripted per command; the wait below ends when the battery reply, from
            // the last of the five commands, shows on the page.
            tag.Answer("FW_VERS", "VERS=2.1.0,EN12830;");
            tag.Answer("HW_VERS", "HW=HW-3;");
            tag.Answer("DIAG_HW", "LED=1;BUZZ=0;");
            tag.Answer("DIAG_FORMATS", "CUR=FMT-T;TAG=FMT-RHT;");
            tag.Answer("GET_BATT_VOLTAGE", "BATT=3012;");
            OpenTag(tag);

            Press("BTN_CONNECT");
            WaitFor(() => Current is ConnectPage && Texts(Current).Contains("3012 mV"));

            Assert.Subset(Texts(Current).ToHashSet(), new[] { "2.1.0", "EN12830", "HW-3", "True", "False", "FMT-T", "FMT-RHT" }.ToHashSet());
            Assert.Equal(new[] { "FW_VERS", "HW_VERS", "DIAG_HW", "DIAG_FORMATS", "GET_BATT_VOLTAGE" }, tag.Received);

            Back();
            // FW_VERS now gets no notification; the wait for a sixth command confirms the
            // reconnect reached it.
            tag.Answer("FW_VERS");
            Press("BTN_CONNECT");
            WaitFor(() => Current is ConnectPage && tag.Received.Count == 6);
            Assert.DoesNotContain("2.1.0", Texts(Current));
            Assert.DoesNotContain("3012 mV", Texts(Current));
            // Shown is locked while it is cleared, so the alert awaited next can only come from
            // the disconnection.
            lock (UserDialogs.Shown)
                UserDialogs.Shown.Clear();
            tag.Disconnect();
            WaitFor(() => Shown(DialogKind.Alert, "STATE_TAG_DISCONNECTED"));
        }

        [Fact]
        public void ATagThatDoesNotConnectGivesTheAlertAndStays()
        {
            var tag = NewTag();
            tag.Connectable = false;
            OpenTag(tag);

            Press("BTN_CONNECT");

            WaitFor(() => Shown(DialogKind.Alert, "DIALOG_FAIL_CONNECT"));
            // After the failure alert the app stays on the advertising page instead of opening
            // ConnectPage.
            Assert.IsType<AdvertisingPage>(Current);
        }
    }
}
