/*
 * Builds the same export as a JSON object. exportDate and exportTime come from the current clock
 * and exportFileName from the Bluetooth tag name, and a values object holds one entry per
 * datalogger item.
 */
using System;
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Service;
using Newtonsoft.Json.Linq;

namespace DeviceManagerAdmin.Factories.Export.Formats
{
    public class ExportJson : ExportBase
    {
        public ExportJson(ObservableCollection<ItemDatalogger> data)
        {
            createSensorFile(data);
        }

        private void createSensorFile(ObservableCollection<ItemDatalogger> data)
        {

            JObject exportFile = new JObject();

            // General informations.
            exportFile[JsonExportField.FIELD_EXPORT_DATE] = DateTime.Now.ToString("dd/MM/yyyy");
            exportFile[JsonExportField.FIELD_EXPORT_TIME] = DateTime.Now.ToString("HH:mm:ss");
            exportFile[JsonExportField.FIELD_EXPORT_FILE_NAME] = DataService.getInstance().BluetoothTag.TagName;

            // Datalogger
            exportFile[JsonExportField.FIELD_VALUES] = buildTableDatalogger(data);

            // JObject.ToString without arguments produces indented JSON text.
            DataText = exportFile.ToString();
        }
       
        private JObject buildTableDatalogger(ObservableCollection<ItemDatalogger> raw)
        {
            JObject Data = new JObject();

            int cpt = 0;
            foreach (ItemDatalogger item in raw)
            {
                JObject data = new JObject();
                data[JsonExportField.KEY_DAY] = item.Day;
                data[JsonExportField.KEY_TIME] = item.Time;
                // The item's value is stored under the key temperature.
                data[JsonExportField.FIELD_VALUE] = item.Value;

                // Entries are keyed by their zero-based position as strings, so three items give
                // keys "0", "1" and "2" inside a JSON object rather than an array, and an empty
                // collection gives {}.
                Data[cpt.ToString()] = data;
                cpt++;
            }

            return Data;
        }
    }
}
