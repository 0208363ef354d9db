/*
 * Checks how FactoryAnswer turns tag notifications into fields of the shared BluetoothTag,
 * depending on the command last sent. Each test gets a fresh tag installed in the DataService
 * singleton. Answer replays the app's order: it records the command, calls Clear on the parser,
 * then feeds each notification in turn, so a test can split one entry over several notifications
 * or check what Clear throws away.
 */
using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using Xunit;

namespace DeviceManagerAdmin.Tests.Ble
{
    /// <summary>
    /// The answer grammar that FactoryAnswer documents.
    /// </summary>
    [Collection("Ble")]
    public class FactoryAnswerTests
    {
        private readonly BluetoothTag tag = new BluetoothTag();
        private readonly FactoryAnswer factory = FactoryAnswer.getInstance();

        public FactoryAnswerTests()
        {
            // The parser writes into DataService's tag, so this one must be installed before any
            // Answer call. The constructor runs for each fact, so values never carry over from one
            // fact to the next.
            DataService.getInstance().BluetoothTag = tag;
        }

        /// <summary>
        /// As BluetoothService.SendCommand then the GET_DATA handlers do.
        /// </summary>
        private void Answer(string command, params string[] notifications)
        {
            DataService.getInstance().LastCommandSend = command;
            // Clear drops any partial entry held from the previous command, which the second half
            // of the coefficient test relies on.
            factory.Clear();
            foreach (string notification in notifications)
            {
                factory.parseTagAnswer(notification);
            }
        }

        [Fact]
        public void Entry_OfAnotherCommand_IsIgnored()
        {
            // CALIB and BATT arrive while FW_VERS is the last command, so neither the calibration
            // flag nor the battery may change.
            Answer("FW_VERS", "CALIB=1;BATT=3000;");

            Assert.False(tag.DataloggerEn12830.IsCalibration);
            Assert.Null(tag.ConnectedOptions.Battery);
        }

        [Fact]
        public void Coefficients_SplitOverNotifications_AreJoined_AndClearDropsAPart()
        {
            // The notification boundary falls inside B's value: "B=-0.0" and "500;" must be joined
            // into -0.0500 before the semicolon ends the entry.
            Answer("READ_CALIB_COEF 1234", "A=1.0002;B=-0.0", "500;", "C=0.0000;");
            Assert.Equal(("1.0002", "-0.0500", "0.0000"), (tag.DataloggerEn12830.CoeffA, tag.DataloggerEn12830.CoeffB, tag.DataloggerEn12830.CoeffC));

            // Each Answer calls Clear, so "A=9" and the later "9;" are never joined, and CoeffA
            // keeps 1.0002 from the first read.
            Answer("READ_CALIB_COEF 1234", "A=9");
            Answer("READ_CALIB_COEF 1234", "9;");
            Assert.Equal("1.0002", tag.DataloggerEn12830.CoeffA);
        }

        [Fact]
        public void DataloggerRow_IsParsed_AndOtherLinesAreNone()
        {
            // The row splits into day, time and value, and the value comes out as 21.5 without the
            // trailing CR LF.
            var row = factory.parseDatalogger("01/03/2024 10:00:00 21.5\r\n", false);

            Assert.Equal(("01/03/2024", "10:00:00", "21.5"), (row.Day, row.Time, row.Value));
            Assert.Null(factory.parseDatalogger("NO_DATA", false));
            // Neither call adds anything to RawReport.
            Assert.Equal(string.Empty, tag.DataloggerEn12830.RawReport);
        }
    }
}
