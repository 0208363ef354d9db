using DeviceManagerAdmin.FactoriesBle;
using DeviceManagerAdmin.FactoriesBle.enums;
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
            DataService.getInstance().BluetoothTag = tag;
        }

        /// <summary>
        /// As BluetoothService.SendCommand then the GET_DATA handlers do.
        /// </summary>
        private void Answer(string command, params string[] notifications)
        {
            DataService.getInstance().LastCommandSend = command;
            factory.Clear();
            foreach (string notification in notifications)
            {
                factory.parseTagAnswer(notification);
            }
        }

        [Fact]
        public void FirmwareVersion_GivesVersionAndOption()
        {
            Answer("FW_VERS", "VERS=3.0.2,EN12830;\r\n");
            Assert.Equal(("3.0.2", "EN12830"), (tag.ConnectedOptions.FirmwareVersion, tag.ConnectedOptions.Option));

            Answer("FW_VERS", "VERS=2.2.0;");
            Assert.Equal(("2.2.0", ""), (tag.ConnectedOptions.FirmwareVersion, tag.ConnectedOptions.Option));
        }

        [Fact]
        public void Diagnostics_FillHardwareLedBuzzerFormatsAndBattery()
        {
            Answer("HW_VERS", "HW=B2;");
            Answer("DIAG_HW", "LED=1;BUZZ=0;");
            Answer("DIAG_FORMATS", "CUR=T;TAG=RHT;");
            Answer("GET_BATT_VOLTAGE", "BATT=3012;");

            var options = tag.ConnectedOptions;
            Assert.Equal(("B2", true, false), (options.Hardware, options.Led, options.Buzz));
            Assert.Equal(("T", "RHT", "3012 mV"), (options.CurrentFormat, options.TagFormat, options.Battery));
        }

        [Fact]
        public void Entry_OfAnotherCommand_IsIgnored()
        {
            Answer("FW_VERS", "CALIB=1;BATT=3000;");

            Assert.False(tag.DataloggerEn12830.IsCalibration);
            Assert.Null(tag.ConnectedOptions.Battery);
        }

        [Fact]
        public void CalibrationState_IsReadAndSet()
        {
            Answer("READ_CALIB_EN 1234", "CALIB=1;");
            Assert.True(tag.DataloggerEn12830.IsCalibration);

            Answer("SET_CALIB_EN 1234 0", "CALIB=0;");
            Assert.False(tag.DataloggerEn12830.IsCalibration);
        }

        [Fact]
        public void Coefficients_SplitOverNotifications_AreJoined_AndClearDropsAPart()
        {
            Answer("READ_CALIB_COEF 1234", "A=1.0002;B=-0.0", "500;", "C=0.0000;");
            Assert.Equal(("1.0002", "-0.0500", "0.0000"), (tag.DataloggerEn12830.CoeffA, tag.DataloggerEn12830.CoeffB, tag.DataloggerEn12830.CoeffC));

            Answer("READ_CALIB_COEF 1234", "A=9");
            Answer("READ_CALIB_COEF 1234", "9;");
            Assert.Equal("1.0002", tag.DataloggerEn12830.CoeffA);
        }

        [Fact]
        public void Report_GivesInfosAndOneEntryPerTarget()
        {
            Answer("READ_REPORT_VAL 1234", "infos=01/03/2024,2;TargetVal1:20.0=19.8;", "TargetVal2:40.0=40.1;");

            var report = tag.DataloggerEn12830.CalibrationReport;
            Assert.Equal(3, report.Count);
            Assert.Equal("2", report["infos"]["01/03/2024"]);
            Assert.Equal("19.8", report["TargetVal1:"]["20.0"]);
            Assert.Equal("40.1", report["TargetVal2:"]["40.0"]);
        }

        [Fact]
        public void DataloggerStatus_ByWord()
        {
            Assert.Equal(eDataloggerState.SUCESS, factory.getDataloggerStatus("OK\r\n"));
            Assert.Equal(eDataloggerState.NOT_STATED, factory.getDataloggerStatus("NOT_STARTED"));
            Assert.Equal(eDataloggerState.BAD_PWD, factory.getDataloggerStatus("BAD_PWD"));
            Assert.Equal(eDataloggerState.UNKNOWN, factory.getDataloggerStatus("ERROR"));
        }

        [Fact]
        public void FirstAndLastMarkers()
        {
            Assert.True(factory.isFirstData("LOG_START 3\r\n"));
            Assert.False(factory.isFirstData("01/03/2024 10:00:00 21.5"));
            Assert.True(factory.isLastData("01/03/2024 10:20:00 21.3 LOG_END\r\n"));
            Assert.False(factory.isLastData("01/03/2024 10:00:00 21.5"));
        }

        [Fact]
        public void DataloggerRow_IsParsed_AndOtherLinesAreNone()
        {
            var row = factory.parseDatalogger("01/03/2024 10:00:00 21.5\r\n", false);

            Assert.Equal(("01/03/2024", "10:00:00", "21.5"), (row.Day, row.Time, row.Value));
            Assert.Null(factory.parseDatalogger("NO_DATA", false));
            Assert.Equal(string.Empty, tag.DataloggerEn12830.RawReport);
        }

        [Fact]
        public void En12830Lines_AreKeptInTheRawReport()
        {
            Assert.Null(factory.parseDatalogger("UNIT=C", true));
            var last = factory.parseDatalogger("01/03/2024 10:20:00 21.3 LOG_END", true);

            Assert.Equal("21.3", last.Value);
            Assert.Equal("UNIT=C\n01/03/2024 10:20:00 21.3 LOG_END\n", tag.DataloggerEn12830.RawReport);
        }
    }
}
