namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200
{
    /// <summary>
    /// EN12830 Bluetooth tag of the 200 series: calibration and report in one datalogger section.
    /// </summary>
    public class TagBleBase200 : TagBle
    {
        public DataLoggerV200 datalogger { get; set; }
    }
}
