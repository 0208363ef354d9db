/*
 * Report with identifying header fields, a key-to-value data map and a CRC string.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Models.Export
{
    public class FullReport
    {
        public string FirmVersion { get; set; }
        public string MacAddress { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string Date { get; set; }
        public string Hour { get; set; }
        public string Gmt { get; set; }
        /// <summary>
        /// No initializer, so Data stays null until it is assigned; check for null before reading
        /// it.
        /// </summary>
        public Dictionary<string, string> Data { get; set; }
        public string Crc { get; set; }
    }
}
