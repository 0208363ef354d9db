// Stand-in for the Plugin.BluetoothLE types that the app names: a scan result, a device, a GATT
// characteristic and the enums, options and exception around them.
using System;
using System.Collections.Generic;

namespace Plugin.BluetoothLE
{
    public enum AdapterStatus
    {
        Unknown,
        Unsupported,
        Unauthorized,
        PoweredOff,
        PoweredOn,
        Resetting
    }

    public enum ConnectionStatus
    {
        Disconnected,
        Connected
    }

    public enum ConnectionPriority
    {
        Normal,
        High
    }

    [Flags]
    public enum CharacteristicProperties
    {
        None = 0,
        WriteWithoutResponse = 4,
        Notify = 16
    }

    public class ConnectionConfig
    {
        public ConnectionPriority AndroidConnectionPriority { get; set; }
        public bool AutoConnect { get; set; }
    }

    public class BleException : Exception
    {
        public BleException(string message) : base(message)
        {
        }
    }

    public interface IScanResult
    {
        IDevice Device { get; }
        int Rssi { get; }
        AdvertisementData AdvertisementData { get; }
    }

    public interface IDevice
    {
        string Name { get; }
        /// <summary>
        /// The tag's address (MAC) is in the last 12 hex digits, as the radio reports it.
        /// </summary>
        Guid Uuid { get; }
        ConnectionStatus Status { get; }
        IObservable<IDevice> ConnectWait(ConnectionConfig config);
        void CancelConnection();
        IObservable<IDevice> WhenConnected();
        IObservable<IDevice> WhenDisconnected();
        IObservable<BleException> WhenConnectionFailed();
        IObservable<IGattCharacteristic> WhenAnyCharacteristicDiscovered();
        IObservable<IGattCharacteristic> GetCharacteristicsForService(Guid serviceUuid);
        IObservable<int> RequestMtu(int size);
    }

    public interface IGattCharacteristic
    {
        Guid Uuid { get; }
        CharacteristicProperties Properties { get; }
        bool IsNotifying { get; }
        IObservable<bool> EnableNotifications(bool useIndicationIfAvailable);
        IObservable<CharacteristicGattResult> WhenNotificationReceived();
        IObservable<CharacteristicGattResult> WriteWithoutResponse(byte[] value);
    }

    public class CharacteristicGattResult
    {
        public CharacteristicGattResult(IGattCharacteristic characteristic, byte[] data)
        {
            Characteristic = characteristic;
            Data = data;
        }

        public IGattCharacteristic Characteristic { get; }
        public byte[] Data { get; }
    }

    /// <summary>
    /// The fields of an advertising packet that the app reads: manufacturer data (company id
    /// first, little-endian) and service data entries (16-bit service UUID first, little-endian).
    /// </summary>
    public class AdvertisementData
    {
        public byte[] ManufacturerData { get; private set; }
        public List<byte[]> ServiceData { get; } = new List<byte[]>();

        /// <summary>
        /// Splits the packet's AD structures (length, type, data): type 0xFF is manufacturer data,
        /// type 0x16 a service data entry; the others are not kept.
        /// </summary>
        public static AdvertisementData Parse(byte[] packet)
        {
            var data = new AdvertisementData();
            for (int i = 0; i + 1 < packet.Length && packet[i] > 0 && i + packet[i] < packet.Length; i += packet[i] + 1)
            {
                byte[] field = new byte[packet[i] - 1];
                Array.Copy(packet, i + 2, field, 0, field.Length);
                if (packet[i + 1] == 0xFF)
                {
                    data.ManufacturerData = field;
                }
                else if (packet[i + 1] == 0x16)
                {
                    data.ServiceData.Add(field);
                }
            }
            return data;
        }
    }

    public static class Extensions
    {
        public static bool CanWriteWithoutResponse(this IGattCharacteristic characteristic)
        {
            return characteristic.Properties.HasFlag(CharacteristicProperties.WriteWithoutResponse);
        }
    }
}
