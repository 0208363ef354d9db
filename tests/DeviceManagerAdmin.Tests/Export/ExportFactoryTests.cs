/*
 * Checks that ExportFactory's TXT export of two data logger rows writes a banner line and a padded
 * table row, each ending in a bare newline.
 */
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Factories.Export;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Service;
using Xunit;

namespace DeviceManagerAdmin.Tests.Export
{
    public class ExportFactoryTests
    {
        private static ObservableCollection<ItemDatalogger> Rows()
        {
            // The shared DataService singleton gets this tag here, replacing whatever tag it held
            // for any later test.
            DataService.getInstance().BluetoothTag = new BluetoothTag { TagName = "P T 1" };
            return new ObservableCollection<ItemDatalogger>
            {
                new ItemDatalogger { Day = "01/03/2024", Time = "10:00:00", Value = "21.5" },
                new ItemDatalogger { Day = "01/03/2024", Time = "10:20:00", Value = "21.3" },
            };
        }

        [Fact]
        public void Txt_DrawsTheTable()
        {
            var text = ExportFactory.getInstance().export(Rows(), eExportFormat.TXT);

            Assert.Contains("########## Datalogger ##########\n", text);
            // The padding is part of the match, so changing a column's width breaks this
            // assertion.
            Assert.Contains("|    01/03/2024    | 10:20:00 | 21.3\n", text);
        }
    }
}
