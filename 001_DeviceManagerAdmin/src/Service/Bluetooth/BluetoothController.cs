/*
 * Manages a single BLE connection over a UART-style service with RX and TX characteristics.
 * Connect stores the scan result and subscribes the connect, disconnect, failure and
 * characteristic-discovery handlers under one cancellation token before connecting through
 * BluetoothService. The handlers write the shared Status and CharacteristicTx in DataService, and
 * relay each RX notification as UTF-8 text through the "GET_DATA" message. Disconnect cancels that
 * token to end the subscriptions, then asks BluetoothService to disconnect.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DeviceManagerAdmin.ViewModel.Base;
using Plugin.BluetoothLE;
using Xamarin.Forms;

namespace DeviceManagerAdmin.Service.Bluetooth
{
    public class BluetoothController : ViewModelBase
    {
        private static BluetoothController _instance;
        private IScanResult DeviceBle;

        private readonly string UUID_RX = "6e400003-b5a3-f393-e0a9-e50e24dcca9e";

        private readonly string UUID_TX = "6e400002-b5a3-f393-e0a9-e50e24dcca9e";
        private readonly string UART = "6e400001-b5a3-f393-e0a9-e50e24dcca9e";

        /// <summary>
        /// Lazily creates the instance on the first call; later calls return the same object, so
        /// DeviceBle and the token are shared by every caller.
        /// </summary>
        public static BluetoothController GetInstance()
        {
            if (_instance == null)
            {
                _instance = new BluetoothController();
            }

            return _instance;
        }

        /**
         * ACTION
         * 
         * */

        public async Task<bool> Connect(IScanResult device)
        {
            if (device == null)
            {
                return false;
            }

            DeviceBle = device;

            // A new token per call lets Disconnect cancel every subscription made during this
            // attempt at once.
            cts = new CancellationTokenSource();
            DeviceBle.Device.WhenConnected().Subscribe(OnConnected, cts.Token);
            // 8. pokud nastanou nějaké problémy
            DeviceBle.Device.WhenDisconnected().Subscribe(OnDisconnect, cts.Token);
            DeviceBle.Device.WhenConnectionFailed().Subscribe(OnConnectionFailed, cts.Token);
            DeviceBle.Device.WhenAnyCharacteristicDiscovered().Subscribe(OnWhenAnyCharacteristicDiscovered, cts.Token);
            var result = await BluetoothService.Connect(DeviceBle);

            // CharacteristicTx is filled by OnWhenAnyCharacteristicDiscovered. If it is still null
            // after the first attempt, Connect waits one second, tries once more, and returns the
            // second result.
            if (DataService.getInstance().CharacteristicTx == null)
            {
                await Task.Delay(1000);
                result = await BluetoothService.Connect(DeviceBle);
            }

            return result;
        }

        CancellationTokenSource cts = new CancellationTokenSource();
        
        public void Disconnect()
        {
            if (DeviceBle == null)
            {
                return;
            }

            try
            {
                // A second Disconnect calls Cancel on an already disposed source, which throws
                // ObjectDisposedException; the empty catch absorbs it so the service disconnect
                // still runs.
                cts.Cancel();
                cts.Dispose();
            }
            catch
            {

            }
            BluetoothService.Disconnect(DeviceBle);
        }

        private void OnDisconnect(IDevice device)
        {
            DataService.getInstance().Status = device.Status;
            // Notifies listeners with an empty payload after copying the device's status.
            MessagingCenter.Send((App)Application.Current, "DISCONNECT_BLE", string.Empty);
        }

        private void OnConnectionFailed(Plugin.BluetoothLE.BleException exception)
        {
            DataService.getInstance().Status = ConnectionStatus.Disconnected;
        }

        private async void OnConnected(IDevice tag)
        {
            try
            {
                var status = DataService.getInstance().Status;
                // An already Connected status skips the MTU request and discovery, so they run
                // once until Status changes.
                if (status.Equals(ConnectionStatus.Connected))
                {
                    return;
                }

                // Requests a 254-byte MTU before the connection is reported as Connected.
                await tag.RequestMtu(254).GetAwaiter();

                if (Device.RuntimePlatform == Device.Android)
                {
                    await tag.GetCharacteristicsForService(new Guid(UART)).GetAwaiter();
                    var pause = Plugin.BluetoothLE.Android.CrossBleAdapterAndroid.AndroidConfiguration.PauseBetweenInvocations;
                    if (pause.TotalMilliseconds > 0) await Task.Delay(pause);

                }

                // Reached only if every step above succeeds; any exception leaves Status as it
                // was, because the catch is empty.
                DataService.getInstance().Status = ConnectionStatus.Connected;
            }
            catch (Exception ex)
            {

            }
        }


        private async void OnWhenAnyCharacteristicDiscovered(IGattCharacteristic characteristic)
        {
            try
            {
                // RX is matched after lowercasing the UUID, whereas the TX check below compares
                // the raw ToString text.
                if (characteristic.Uuid.ToString().ToLower().Equals(UUID_RX))
                {
                    // A characteristic that is already notifying gets no second subscription, so
                    // each payload is sent once.
                    if (!characteristic.IsNotifying)
                    {
                        await characteristic.EnableNotifications(false).GetAwaiter();
                        if (Device.RuntimePlatform == Device.Android)
                        {
                            var pause = Plugin.BluetoothLE.Android.CrossBleAdapterAndroid.AndroidConfiguration.PauseBetweenInvocations;
                            // Blocks this thread for the configured Android pause instead of
                            // awaiting it.
                            if (pause.TotalMilliseconds > 0) Task.Delay(pause).Wait();
                        }

                        characteristic.WhenNotificationReceived().Subscribe((data) =>

                        {
                            // Each notification is decoded separately, so text spread over two
                            // packets arrives as two GET_DATA messages.
                            var text = Encoding.UTF8.GetString(data.Data);
                            MessagingCenter.Send((App)Application.Current, "GET_DATA", text);
                        }, cts.Token);
                    }
                }


                if (characteristic.Uuid.ToString().Equals(UUID_TX))
                {
                    DataService.getInstance().CharacteristicTx = characteristic;
                }
            }
            catch (Exception ex)
            {

            }

        }
    }
}
