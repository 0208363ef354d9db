/*
 * Configuration read from an NFC tag, grouped into nine sections such as BLE, beacon, Eddystone,
 * sensor, Wirepas, network, LoRa and Quuppa. Each section holds NfcTagUi rows. Nine boolean flags
 * record which kinds of configuration the tag carries. Version, techno and name describe the tag,
 * and RawTag keeps the original read object untyped.
 */
using System;
using System.Collections.ObjectModel;

namespace DeviceManagerAdmin.Models.Ui
{
    public class NfcTag
    {
        /// <summary>
        /// The collections are public fields, not properties, and each starts empty. Adding or
        /// removing rows raises collection-changed events, but reassigning a field notifies
        /// nothing.
        /// </summary>
        public ObservableCollection<NfcTagUi> ConfigTagBle = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigTagBeacon = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigTagEddystone = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigTagSensor = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigWirepas = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigNetwork = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigLora = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigEla = new ObservableCollection<NfcTagUi>();
        public ObservableCollection<NfcTagUi> ConfigQuuppa = new ObservableCollection<NfcTagUi>();

        /// <summary>
        /// Version, Techno and Name start as empty strings, so text use is possible before a read
        /// completes.
        /// </summary>
        public string Version { get; set; } = String.Empty;

        public string Techno { get; set; } = String.Empty;

        public string Name { get; set; } = String.Empty;
        /// <summary>
        /// Untyped, so callers must cast it back to whatever type stored it.
        /// </summary>
        public object RawTag { get; set; }
        /// <summary>
        /// All nine flags default to false until set.
        /// </summary>
        public bool isBleConfig { get; set; }
        public bool isBeaconConfig { get; set; }
        public bool isEddystoneConfig { get; set; }
        public bool isSensorConfig { get; set; }
        public bool isWleConfig { get; set; }
        public bool isNetworkConfig { get; set; }
        public bool isLoraConfig { get; set; }
        public bool isElaConfig { get; set; }
        public bool isQpConfig { get; set; }
    }
}
