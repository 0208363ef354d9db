/*
 * Turns a collection of datalogger rows into semicolon-separated text. The text starts with a
 * general block of export date, time and tag name, then a blank line, then a Day;Time;Value header
 * and one row per item in collection order.
 */
using System;
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Service;

namespace DeviceManagerAdmin.Factories.Export.Formats
{
    public class ExportCsv : ExportBase
    {
        public ExportCsv(ObservableCollection<ItemDatalogger> data)
        {
            createSensorFile(data);
        }

        /// <summary>
        /// DataText starts null, and += on a null string acts as concatenation with an empty
        /// string, so the first append needs no setup. The slash in dd/MM/yyyy takes the current
        /// culture's date separator.
        /// </summary>
        private void createSensorFile(ObservableCollection<ItemDatalogger> data)
        {
            // General
            DataText += ConstExport.EXPORT_DATE + ConstExport.CSV_DELIM + DateTime.Now.ToString("dd/MM/yyyy") + ConstExport.CR_RETURN;
            DataText += ConstExport.EXPORT_HOUR + ConstExport.CSV_DELIM + DateTime.Now.ToString("HH:mm:ss") + ConstExport.CR_RETURN;
            // The second CR_RETURN leaves an empty line between the general block and the table.
            DataText += ConstExport.EXPORT_FILE + ConstExport.CSV_DELIM + DataService.getInstance().BluetoothTag.TagName + ConstExport.CR_RETURN + ConstExport.CR_RETURN;
            // Datalogger
            DataText += buildTableDatalogger(data);
        }

        private string buildTableDatalogger(ObservableCollection<ItemDatalogger> raw)
        {
            string Data = string.Empty;
            // Datalogger
            Data += "Day" + ConstExport.CSV_DELIM + "Time" + ConstExport.CSV_DELIM + "Value" + ConstExport.CR_RETURN;

            // An empty collection leaves only the header row.
            foreach (ItemDatalogger item in raw)
            {
                Data += item.Day + ConstExport.CSV_DELIM + item.Time + ConstExport.CSV_DELIM + item.Value + ConstExport.CR_RETURN;
            }

            return Data;
        }
    }
}
