using System.Collections.Generic;
using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200
{
    /// <summary>
    /// Datalogger section of a 200-series tag, calibration included. Dates are "ddMMyyyy", the hour
    /// "hh:mm:ss", the time zone "+01:00"; EtalResult is 1 when the data-logger is on.
    /// </summary>
    public class DataLoggerV200 : Calibration
    {
        public string ReportDate { get; set; }
        public int NbCalibVal { get; set; }
        public List<double> TargetVal { get; set; }
        public List<double> MeasVal { get; set; }
        public int EtalResult { get; set; }
        public string CalibDate { get; set; }
        public string CalibHour { get; set; }
        public string CalibTZ { get; set; }
    }
}
