/*
 * One grid row pairing a date, a value and an RSSI reading, all as text.
 */
namespace DeviceManagerAdmin.Models.Datagrid
{
    public class ItemGrid
    {
        public string Date { get; set; }
        public string Value { get; set; }
        public string Rssi { get; set; }
    }
}
