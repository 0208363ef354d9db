using System.Collections.Generic;

namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300
{
    /// <summary>
    /// Datalogger section of a 300-series tag; the fields of DataLoggerV200 less the calibration.
    /// </summary>
    public class DataLoggerV300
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
