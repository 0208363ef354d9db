/*
 * export picks one exporter per format, builds it and returns its DataText. Any format other than
 * CSV, JSON and TXT falls to the EN12830 branch, which ignores the rows and reads the report from
 * the Bluetooth tag held by DataService.
 */
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Factories.Export.Formats;
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Service;

namespace DeviceManagerAdmin.Factories.Export
{
    /// <summary>
    /// Text of the data logger table in the chosen format. EN12830 exports the tag's raw
    /// calibration report instead of the table.
    /// </summary>
    public class ExportFactory
    {
        private static ExportFactory instance;

        public static ExportFactory getInstance()
        {
            if (instance == null)
            {
                instance = new ExportFactory();
            }
            return instance;
        }

        public string export(ObservableCollection<ItemDatalogger> data, eExportFormat format)
        {
            switch (format)
            {
                case eExportFormat.CSV:
                    return new ExportCsv(data).DataText;
                case eExportFormat.JSON:
                    return new ExportJson(data).DataText;
                case eExportFormat.TXT:
                    return new ExportTxt(data).DataText;
                default:
                    // RawReport grows as FactoryAnswer.parseDatalogger appends READ_DATA lines, so
                    // this exports whatever has been read so far.
                    return new ExportEn12830(DataService.getInstance().BluetoothTag.DataloggerEn12830.RawReport).DataText;
            }
        }
    }
}
