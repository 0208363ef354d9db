// Stand-in for the phone's BLE radio (Plugin.BluetoothLE's adapters for Android and iOS): a scan
// hears the simulated tags in SimulatedAir, each broadcast giving one scan result.
using System;
using System.Reactive.Linq;

namespace Plugin.BluetoothLE
{
    public class BleAdapter
    {
        public AdapterStatus Status { get; set; } = AdapterStatus.PoweredOn;

        /// <summary>
        /// Set once the app has asked for the phone's Bluetooth settings.
        /// </summary>
        public bool SettingsOpened { get; private set; }

        public void SetAdapterState(bool enable)
        {
            Status = enable ? AdapterStatus.PoweredOn : AdapterStatus.PoweredOff;
        }

        public bool CanOpenSettings()
        {
            return true;
        }

        public void OpenSettings()
        {
            SettingsOpened = true;
        }

        /// <summary>
        /// Gives the tags in the air at once, then each later broadcast, until disposed.
        /// </summary>
        public IObservable<IScanResult> Scan()
        {
            if (Status != AdapterStatus.PoweredOn)
            {
                return Observable.Throw<IScanResult>(new BleException("Bluetooth is " + Status));
            }
            return Observable.Create<IScanResult>(observer =>
            {
                Action<SimulatedTag> heard = tag => observer.OnNext(new ScanResult(tag));
                foreach (var tag in SimulatedAir.Listen(heard))
                {
                    heard(tag);
                }
                return () => SimulatedAir.Advertised -= heard;
            });
        }
    }

    /// <summary>
    /// One broadcast heard from a tag: its RSSI and advertising packet at that moment.
    /// </summary>
    public class ScanResult : IScanResult
    {
        public ScanResult(SimulatedTag tag)
        {
            Device = tag;
            Rssi = tag.Rssi;
            AdvertisementData = AdvertisementData.Parse(tag.Advertisement);
        }

        public IDevice Device { get; }
        public int Rssi { get; }
        public AdvertisementData AdvertisementData { get; }
    }
}

namespace Plugin.BluetoothLE.Android
{
    public static class CrossBleAdapterAndroid
    {
        public static BleAdapter Current { get; } = new BleAdapter();

        public static class AndroidConfiguration
        {
            /// <summary>
            /// The simulated radio needs no pause between GATT calls.
            /// </summary>
            public static TimeSpan PauseBetweenInvocations { get; set; } = TimeSpan.Zero;
        }
    }
}

namespace Plugin.BluetoothLE.iOS
{
    public static class CrossBleAdapteriOS
    {
        public static BleAdapter Current { get; private set; } = new BleAdapter();

        public static void Init()
        {
            Current = new BleAdapter();
        }
    }
}
