using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using ElaTagClassLibrary.ElaTags.Common.Configuration;

namespace ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V300
{
    /// <summary>
    /// EN12830 Bluetooth tag of the 300 series: calibration and datalogger in two sections.
    /// </summary>
    public class TagBleBase300 : TagBle
    {
        public Calibration calibration { get; set; }
        public DataLoggerV300 datalogger { get; set; }
    }
}
