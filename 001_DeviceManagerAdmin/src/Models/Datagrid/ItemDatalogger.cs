/*
 * One datalogger row: day, time and value, all kept as text.
 */
namespace DeviceManagerAdmin.Models.Datagrid
{
    public class ItemDatalogger
    {
        public string Day { get; set; }
        public string Time { get; set; }
        public string Value { get; set; }
    }
}
