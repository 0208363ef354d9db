/*
 * Calibration record holding its date, a measure count and lists of target and measured values.
 */
using System.Collections.Generic;

namespace DeviceManagerAdmin.Models.Export
{
    public class CalibReport
    {
        public string CalibDate { get; set; }
        public int NbMeasure { get; set; }
        public List<string> TargetVal { get; set; }
        public List<string> MeasVal { get; set; }
    }
}
