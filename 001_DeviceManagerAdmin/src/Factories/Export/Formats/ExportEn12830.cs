/*
 * Wraps already formatted text unchanged, so DataText is exactly the string passed to the
 * constructor.
 */
using DeviceManagerAdmin.Models.Datagrid;
using DeviceManagerAdmin.Service;


namespace DeviceManagerAdmin.Factories.Export.Formats
{
    public class ExportEn12830 : ExportBase
    {
        public ExportEn12830(string data)
        {
           DataText = data;
        }
    }
}
