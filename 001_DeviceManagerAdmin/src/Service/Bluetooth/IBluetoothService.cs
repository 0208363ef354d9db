/*
 * Contract for connecting to a scanned BLE device, sending it text commands and starting or
 * stopping scanning with an optional filter.
 */
using System;
using System.Threading.Tasks;
using Plugin.BluetoothLE;

namespace DeviceManagerAdmin.Service.Bluetooth
{
    public interface IBluetoothService
    {
        Task<bool> Connect(IScanResult device);

        void Disconnect(IScanResult device);

        void SendCommand(String cmd);

        void StartScanner(string filter = "");

        void StopScanner();
    }
}
