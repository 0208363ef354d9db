/*
 * Holds the export text that each format class fills in its constructor.
 */
namespace DeviceManagerAdmin.Factories.Export
{
    public class ExportBase
    {
        internal string DataText;

        public ExportBase()
        {
        }
    }
}
