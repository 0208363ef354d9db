using System.Collections.ObjectModel;
using DeviceManagerAdmin.Factories.Export;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DeviceManagerAdmin.Tests.Export
{
    public class ExportFactoryTests
    {
        private static ObservableCollection<ItemDatalogger> Rows()
        {
            DataService.getInstance().BluetoothTag = new BluetoothTag { TagName = "P T 1" };
            return new ObservableCollection<ItemDatalogger>
            {
                new ItemDatalogger { Day = "01/03/2024", Time = "10:00:00", Value = "21.5" },
                new ItemDatalogger { Day = "01/03/2024", Time = "10:20:00", Value = "21.3" },
            };
        }

        [Fact]
        public void Csv_HasTheTagThenOneRowPerReading()
        {
            var text = ExportFactory.getInstance().export(Rows(), eExportFormat.CSV);

            Assert.Contains("Export File Name : ;P T 1\n", text);
            Assert.EndsWith("Day;Time;Value\n01/03/2024;10:00:00;21.5\n01/03/2024;10:20:00;21.3\n", text);
        }

        [Fact]
        public void Json_KeysTheReadingsByTheirOrder()
        {
            var json = JObject.Parse(ExportFactory.getInstance().export(Rows(), eExportFormat.JSON));

            var values = (JObject)json[JsonExportField.FIELD_VALUES];
            Assert.Equal("21.3", (string)values["1"][JsonExportField.FIELD_VALUE]);
            Assert.Equal("P T 1", (string)json[JsonExportField.FIELD_EXPORT_FILE_NAME]);
        }

        [Fact]
        public void Txt_DrawsTheTable()
        {
            var text = ExportFactory.getInstance().export(Rows(), eExportFormat.TXT);

            Assert.Contains("########## Datalogger ##########\n", text);
            Assert.Contains("|    01/03/2024    | 10:20:00 | 21.3\n", text);
        }

        [Fact]
        public void En12830_IsTheRawReportOfTheTag()
        {
            var rows = Rows();
            DataService.getInstance().BluetoothTag.DataloggerEn12830.RawReport = "report";

            Assert.Equal("report", ExportFactory.getInstance().export(rows, eExportFormat.EN12830));
        }
    }
}
