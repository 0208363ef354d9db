using System.Collections.Generic;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Models.Ui.Bluetooth
{
    /// <summary>
    /// Datalogger state for a tag: the raw report text, a calibration flag and nested calibration
    /// data, plus three coefficient strings.
    /// </summary>
    public class DataloggerEn12830 : BindableObject
    {
        /// <summary>
        /// Starts empty and raises no notification.
        /// </summary>
        public string RawReport { get; set; } = string.Empty;
        private bool isCalibration;
        public bool IsCalibration
        {
            get { return isCalibration; }
            set { isCalibration = value; OnPropertyChanged("IsCalibration"); }
        }

        /// <summary>
        /// Starts as an empty map of section name to key/value pairs. Views are notified only when
        /// the whole map is replaced, not when entries are added.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> calibrationReport = new Dictionary<string, Dictionary<string, string>>();
        public Dictionary<string, Dictionary<string, string>> CalibrationReport
        {
            get { return calibrationReport; }
            set { calibrationReport = value; OnPropertyChanged("CalibrationReport"); }
        }
        /// <summary>
        /// The coefficients are plain properties and do not notify bindings.
        /// </summary>
        public string CoeffA { get; set; }
        public string CoeffB { get; set; }
        public string CoeffC { get; set; }
    }
}
