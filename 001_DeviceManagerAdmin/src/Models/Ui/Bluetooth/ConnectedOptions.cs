using Xamarin.Forms;

namespace DeviceManagerAdmin.Models.Ui.Bluetooth
{
    /// <summary>
    /// Options read from a connected tag: firmware, option, hardware, LED and buzzer flags, current
    /// and tag formats, and battery. Each property is backed by a field, and each setter raises a
    /// change notification so bound views refresh.
    /// </summary>
    public class ConnectedOptions : BindableObject
    {
        #region FirmwareVersion
        private string firmwareVersion;

        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            // Notifies even when the value is unchanged. The literal name must match the property
            // exactly, or bindings will not refresh, so renaming the property means updating this
            // string too.
            set { firmwareVersion = value; OnPropertyChanged("FirmwareVersion"); }
        }
        #endregion
        #region Option
        private string option;

        public string Option
        {
            get { return option; }
            set { option = value; OnPropertyChanged("Option"); }
        }
        #endregion
        #region Hardware
        private string hardware;

        public string Hardware
        {
            get { return hardware; }
            set { hardware = value; OnPropertyChanged("Hardware"); }
        }
        #endregion
        #region Led
        /// <summary>
        /// Defaults to false until a value is read from the tag.
        /// </summary>
        private bool led;

        public bool Led
        {
            get { return led; }
            set { led = value; OnPropertyChanged("Led"); }
        }
        #endregion
        #region Buzz

        /// <summary>
        /// Defaults to false, like Led; the setter notifies under the name "Buzz".
        /// </summary>
        private bool buzz;
        public bool Buzz
        {
            get { return buzz; }
            set { buzz = value; OnPropertyChanged("Buzz"); }
        }
        #endregion
        #region CurrentFormat
        /// <summary>
        /// Both format strings start null, so bindings show nothing until they are set.
        /// </summary>
        private string currentFormat;

        public string CurrentFormat
        {
            get { return currentFormat; }
            set { currentFormat = value; OnPropertyChanged("CurrentFormat"); }
        }
        #endregion
        #region TagFormat
        private string tagFormat;

        public string TagFormat
        {
            get { return tagFormat; }
            set { tagFormat = value; OnPropertyChanged("TagFormat"); }
        }
        #endregion

        #region Battery
        /// <summary>
        /// Kept as text, exactly as it is set, with no parsing or range check here.
        /// </summary>
        private string battery;

        public string Battery
        {
            get { return battery; }
            set { battery = value; OnPropertyChanged("Battery"); }
        }
        #endregion
    }
}
