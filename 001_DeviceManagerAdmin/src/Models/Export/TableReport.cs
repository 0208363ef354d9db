/*
 * One report row with two sets of fields: Date/Hour/Gmt/Value, and Day/Time with three separate
 * values.
 */
namespace DeviceManagerAdmin.Models.Export
{
    public class TableReport
    {
        public string Date { get; set; }
        public string Hour { get; set; }
        public string Gmt { get; set; }
        public string Value { get; set; }

        /// <summary>
        /// Every property starts null, so a row may fill either set and leave the other empty.
        /// </summary>
        public string Day { get; set; }
        public string Time { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public string Value3 { get; set; }
    }
}
