/*
 * Holds the cross-page state in one lazily created instance whose properties any caller reads and
 * writes directly. The defaults make a fresh instance report Disconnected, no active filter and
 * empty strings rather than nulls.
 */
using System.Collections.ObjectModel;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.Models.Ui.Nfc;
using ElaTagClassLibrary.ElaTags.Bluetooth.Configuration.V200;
using Plugin.BluetoothLE;

namespace DeviceManagerAdmin.Service
{
    /// <summary>
    /// Shared state between pages: the connected BLE tag, the last command sent to it and the tag
    /// read by NFC.
    /// </summary>
    public class DataService
    {
        private static DataService instance;

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards, so every
        /// page reads and writes the same properties.
        /// </summary>
        public static DataService getInstance()
        {
            if (instance == null)
            {
                instance = new DataService();
            }
            return instance;
        }

        //BLE
        public BluetoothTag BluetoothTag { get; set; }
        public IGattCharacteristic CharacteristicTx { get; set; }
        public ConnectionStatus Status { get; set; } = ConnectionStatus.Disconnected;
        public bool WaitingData { get; set; }
        public string LastCommandSend { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string CurrentType { get; set; } = string.Empty;
        /// <summary>
        /// NONE is the starting value, before any filter type is assigned.
        /// </summary>
        public eTagType ActiveFilter { get; set; } = eTagType.NONE;

        //Files
        public string FileName { get; set; } = string.Empty;

        //NFC
        public object RawTag { get; set; }
        /// <summary>
        /// Built together with the instance, so it is not null unless a caller assigns null.
        /// </summary>
        public DataLoggerV200 DataloggerEn12830 { get; set; } = new DataLoggerV200();
        public ObservableCollection<LoRaModel> CustomLoRaSensors { get; set; } = new ObservableCollection<LoRaModel>();
    }
}
