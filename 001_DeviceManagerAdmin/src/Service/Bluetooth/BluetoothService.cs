/*
 * Wraps the Bluetooth LE plugin for scanning, connecting and sending text commands to a device.
 * StartScanner subscribes to the platform adapter's scan stream, parses each result through
 * FactoryBluetooth and broadcasts every parsed tag on MessagingCenter as "NEW_TAG_BLE";
 * StopScanner disposes that subscription. Connect waits for a connection within OperationTimeout
 * and reports the device status afterwards. SendCommand writes to the TX characteristic held by
 * the DataService singleton, which must already be set or nothing is sent.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Text;

using Xamarin.Forms;
using Plugin.BluetoothLE;
using DeviceManagerAdmin.Models.Ui.Bluetooth;
using DeviceManagerAdmin.FactoriesBle;
using ElaTagClassLibrary;
using DeviceManagerAdmin.Models;
using Plugin.BluetoothLE.Android;

namespace DeviceManagerAdmin.Service.Bluetooth
{
    public class BluetoothService : IBluetoothService
    {
        /// <summary>
        /// Static and settable, so it applies to every instance; when a ConnectWait exceeds it, Rx
        /// Timeout raises a TimeoutException that Connect catches.
        /// </summary>
        public static TimeSpan OperationTimeout { get; set; } = TimeSpan.FromSeconds(10);


        /// <summary>
        /// Holds the scan subscription, not the adapter itself; StopScanner disposes it.
        /// </summary>
        private IDisposable adapter;

        /// <summary>
        /// Set only after a scan subscription succeeds, so a failed start leaves it false and
        /// allows a retry.
        /// </summary>
        private bool IsScanning = false;
        private bool IsConnected = false;


       
        public async Task<bool> Connect(IScanResult device)
        {
            // A null device returns false without touching any subscription.
            if(device == null)
            {
                return false;
            }
            // Drops any "GET_DATA" subscription keyed on Application.Current before a new
            // connection is made.
            MessagingCenter.Unsubscribe<App, string>(Application.Current,
           "GET_DATA");
            try
            {
                if (Device.RuntimePlatform == "Android")
                {
                    await
                        device.Device.ConnectWait
                        (
                            new ConnectionConfig()
                            {
                            AndroidConnectionPriority = Plugin.BluetoothLE.ConnectionPriority.High,
                            AutoConnect = false
                            }
                        )
                        .Timeout(OperationTimeout);
                    // Blocks the calling thread for the plugin's configured pause, then awaits a
                    // further fixed second before the status check below.
                    var delay = CrossBleAdapterAndroid.AndroidConfiguration.PauseBetweenInvocations;
                    if (delay.TotalMilliseconds > 0)
                        Task.Delay(delay).Wait();
                    
                    await Task.Delay(1000);

                }
                else
                {
                           // Other platforms pass no configuration, leaving connection options to
                           // the plugin defaults.
                           await
                        device.Device.ConnectWait
                        (
                         null
                        )
                        .Timeout(OperationTimeout);
                }
                

                // The result comes from the device status after the waits, so a link that dropped
                // during the Android delays reports false.
                if (device.Device.Status.Equals(ConnectionStatus.Connected))
                {
                    IsConnected = true;
                }
                else
                {
                    IsConnected = false;
                }
                
                return IsConnected;
            }

            

            catch (Exception e)
            {
                // Any failure, timeout included, cancels the connection and clears the shared TX
                // characteristic, so later SendCommand calls return early until it is set again.
                Disconnect(device);
                DataService.getInstance().CharacteristicTx = null;
                return false;
            }
        }

        public void Disconnect(IScanResult device)
        {
            if(device == null)
            {
                return;
            }

            MessagingCenter.Unsubscribe<App, string>(Application.Current,
            "GET_DATA");
            device.Device.CancelConnection();
        }

        /// <summary>
        /// Being async void, callers cannot await it; the write may still be pending when it
        /// returns, and exceptions are handled inside.
        /// </summary>
        public  async void SendCommand(String cmd)
        {

            if(DataService.getInstance().CharacteristicTx == null)
            {
                return;
            }
            try
            {
                // Marks a reply as expected, records the command and clears FactoryAnswer, so the
                // handling of the reply starts from an empty state.
                DataService.getInstance().WaitingData = true;
                DataService.getInstance().LastCommandSend = cmd;
                FactoryAnswer.getInstance().Clear();
                if(Device.RuntimePlatform == "Android")
                {
                    var delay = CrossBleAdapterAndroid.AndroidConfiguration.PauseBetweenInvocations;
                    if (delay.TotalMilliseconds > 0)
                        Task.Delay(delay).Wait();
                }
                

                // Writes only when the characteristic supports write without response; otherwise
                // nothing is sent and WaitingData stays true.
                if (Plugin.BluetoothLE.Extensions.CanWriteWithoutResponse(DataService.getInstance().CharacteristicTx))
                {
                    // ASCII encoding gives one byte per character and turns non-ASCII characters
                    // into '?'.
                    await DataService.getInstance().CharacteristicTx.WriteWithoutResponse(System.Text.Encoding.ASCII.GetBytes(cmd));
                    

                }               
            }
            catch (Exception e)
            {
                // This failure path is the only place here that resets WaitingData.
                DataService.getInstance().WaitingData = false;
            }
        }

      

        public void StartScanner(string filter = "")
        {
            // Returns early while scanning, so the existing subscription in adapter is not
            // replaced.
            if (IsScanning)
            {
                return;
            }
            try
            {
                if (Device.RuntimePlatform == "Android")
                {
                    // On Android, asks to power the adapter on when it is off, resetting,
                    // unauthorized or unsupported, then scans regardless.
                    if (CrossBleAdapterAndroid.Current.Status == AdapterStatus.PoweredOff || CrossBleAdapterAndroid.Current.Status == AdapterStatus.Resetting || CrossBleAdapterAndroid.Current.Status == AdapterStatus.Unauthorized || CrossBleAdapterAndroid.Current.Status == AdapterStatus.Unsupported)
                    {
                        CrossBleAdapterAndroid.Current.SetAdapterState(true);
                    }
                    this.adapter = CrossBleAdapterAndroid.Current.Scan()
                        .Subscribe(
                        scanResult =>
                        {
                            BluetoothTag tag = FactoryBluetooth.getInstance().ParseResult(scanResult);
                            if (tag != null)
                            {
                                // Only results that FactoryBluetooth turns into a tag are
                                // broadcast; the rest are dropped.
                                MessagingCenter.Send<App, BluetoothTag>((App)Application.Current, "NEW_TAG_BLE", tag);
                            }
                        }
                     );
                }
                else
                {
                    if (Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.Status == AdapterStatus.PoweredOff || Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.Status == AdapterStatus.Resetting || Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.Status == AdapterStatus.Unauthorized || Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.Status == AdapterStatus.Unsupported)
                    {
                        // On iOS the state is not changed here; the settings screen opens when
                        // allowed, and the scan still starts.
                        if (Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.CanOpenSettings())
                        {
                            Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.OpenSettings();
                        }
                    }
                    this.adapter = Plugin.BluetoothLE.iOS.CrossBleAdapteriOS.Current.Scan()
                    .Subscribe(
                    scanResult =>
                    {
                        BluetoothTag tag = FactoryBluetooth.getInstance().ParseResult(scanResult);
                        if (tag != null)
                        {
                            MessagingCenter.Send<App, BluetoothTag>((App)Application.Current, "NEW_TAG_BLE", tag);
                        }
                    }
                 );
                }
                

                IsScanning = true;
            }
            catch (Exception e)
            {

            }
        }

    	public void StopScanner()
        {
            if (!IsScanning)
            {
                return;
            }
            // Ends the scan subscription; clearing the flag lets StartScanner subscribe again.
            adapter.Dispose();
            IsScanning = false;
        }
    }
}
