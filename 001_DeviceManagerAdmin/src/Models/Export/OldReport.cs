/*
 * Report made of a sensor type and a data map, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Models.Export
{
    public class OldReport
    {
        public string SensorType { get; set; }
        public Dictionary<string, string> Data { get; set; }
    }
}
