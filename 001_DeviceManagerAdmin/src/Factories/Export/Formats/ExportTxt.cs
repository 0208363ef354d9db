/*
 * Builds a plain-text export of datalogger readings into the inherited DataText during
 * construction. It writes export date, time and the current Bluetooth tag name, then a banner and
 * a bordered table with one row per reading.
 */
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Service;
using System;
using System.Collections.ObjectModel;

namespace DeviceManagerAdmin.Factories.Export.Formats
{
    public class ExportTxt : ExportBase
    {
        public ExportTxt(ObservableCollection<ItemDatalogger> data)
        {
            // All text is produced here, so DataText is complete as soon as the constructor
            // returns.
            createSensorFile(data);
        }

        private void createSensorFile(ObservableCollection<ItemDatalogger> data )
        {
            DataText = DataText + "Export Date : ;" + DateTime.Now.ToString("dd/MM/yyyy") + "\n";
            DataText = DataText + "Export Hour : ;" + DateTime.Now.ToString("HH:mm:ss") + "\n";
            // Reads the tag name from the shared DataService instance.
            DataText = DataText + "Export File Name : ;" + DataService.getInstance().BluetoothTag.TagName + "\n\n";
            DataText += buildHeader("Datalogger");
            DataText += buildTableDatalogger(data);            
        }

        private string buildHeader(string name)
        {
            return "########## " + name + " ##########\n";
        }

        private string buildTableDatalogger(ObservableCollection<ItemDatalogger> raw)
        {
            String header = String.Empty;
            String body = String.Empty;

            header += "+-------------------------------+\n";
            header += "|   Day   |     Time     |   Value    |\n";
            header += "+-------------------------------+\n";

            foreach (ItemDatalogger data in raw)
            {
                // For example, Day 3, Time 12:00:00 and Value 5 give "|    3    | 12:00:00 | 5".
                body += "|    " + data.Day + "    | " + data.Time + " | " + data.Value + "\n";
            }

            // With an empty collection, only the header and this footer are returned.
            body += "+--------------------------------+";

            return header + body;
        }
    }
}
