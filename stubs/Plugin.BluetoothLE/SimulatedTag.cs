// Stand-in for the BLE tags around the phone (Plugin.BluetoothLE's IDevice and its UART
// characteristics). A test or a run puts tags in SimulatedAir; a tag connects unless Connectable is
// false, exposes the UART service's RX (notify) and TX (write) characteristics, and answers each
// command written to TX with the lines given to Answer, one notification on RX per line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Threading.Tasks;

namespace Plugin.BluetoothLE
{
    /// <summary>
    /// The tags in range: each added tag broadcasts once, then at each Broadcast.
    /// </summary>
    public static class SimulatedAir
    {
        private static readonly List<SimulatedTag> tags = new List<SimulatedTag>();
        internal static event Action<SimulatedTag> Advertised;

        public static void Add(SimulatedTag tag)
        {
            lock (tags) tags.Add(tag);
            Broadcast(tag);
        }

        public static void Remove(SimulatedTag tag)
        {
            lock (tags) tags.Remove(tag);
        }

        public static void Clear()
        {
            lock (tags) tags.Clear();
        }

        /// <summary>
        /// As on a phone started afresh: no tag in range and no scan of an earlier start listening.
        /// </summary>
        public static void Reset()
        {
            lock (tags)
            {
                tags.Clear();
                Advertised = null;
            }
        }

        internal static void Broadcast(SimulatedTag tag)
        {
            bool inRange;
            lock (tags) inRange = tags.Contains(tag);
            if (inRange)
            {
                Advertised?.Invoke(tag);
            }
        }

        /// <summary>
        /// Subscribes a scan and gives the tags already in range.
        /// </summary>
        internal static List<SimulatedTag> Listen(Action<SimulatedTag> heard)
        {
            lock (tags)
            {
                Advertised += heard;
                return tags.ToList();
            }
        }
    }

    public class SimulatedTag : IDevice
    {
        public static readonly Guid UartService = new Guid("6e400001-b5a3-f393-e0a9-e50e24dcca9e");
        public static readonly Guid UartTx = new Guid("6e400002-b5a3-f393-e0a9-e50e24dcca9e");
        public static readonly Guid UartRx = new Guid("6e400003-b5a3-f393-e0a9-e50e24dcca9e");

        private readonly Dictionary<string, string[]> answers = new Dictionary<string, string[]>();
        private readonly Subject<IDevice> connected = new Subject<IDevice>();
        private readonly Subject<IDevice> disconnected = new Subject<IDevice>();
        private readonly Subject<BleException> failed = new Subject<BleException>();
        private readonly Subject<IGattCharacteristic> discovered = new Subject<IGattCharacteristic>();
        private readonly SimulatedCharacteristic rx;
        private readonly SimulatedCharacteristic tx;

        /// <summary>
        /// address as "AA:BB:CC:DD:EE:FF"; advertisement is the advertising packet, AD structures of
        /// length, type and data.
        /// </summary>
        public SimulatedTag(string name, string address, int rssi, byte[] advertisement)
        {
            Name = name;
            Uuid = new Guid("00000000-0000-0000-0000-" + address.Replace(":", string.Empty));
            Rssi = rssi;
            Advertisement = advertisement;
            rx = new SimulatedCharacteristic(this, UartRx, CharacteristicProperties.Notify);
            tx = new SimulatedCharacteristic(this, UartTx, CharacteristicProperties.WriteWithoutResponse);
        }

        public string Name { get; }
        public Guid Uuid { get; }
        public int Rssi { get; set; }
        public byte[] Advertisement { get; set; }
        public bool Connectable { get; set; } = true;
        public ConnectionStatus Status { get; private set; } = ConnectionStatus.Disconnected;

        /// <summary>
        /// Time before each answer line, as a tag takes to reply.
        /// </summary>
        public TimeSpan AnswerDelay { get; set; } = TimeSpan.FromMilliseconds(50);

        /// <summary>
        /// The commands written to TX, in order.
        /// </summary>
        public List<string> Received { get; } = new List<string>();

        /// <summary>
        /// The lines sent back for a command: a written command takes the answer of the longest
        /// command given here that it starts with ("READ_DATA " answers any password).
        /// </summary>
        public void Answer(string command, params string[] lines)
        {
            lock (answers) answers[command] = lines;
        }

        /// <summary>
        /// Broadcasts again, with the RSSI and advertisement it holds now.
        /// </summary>
        public void Broadcast()
        {
            SimulatedAir.Broadcast(this);
        }

        /// <summary>
        /// The tag drops the link (out of range, reset).
        /// </summary>
        public void Disconnect()
        {
            if (Status != ConnectionStatus.Connected)
            {
                return;
            }
            Status = ConnectionStatus.Disconnected;
            rx.IsNotifying = false;
            disconnected.OnNext(this);
        }

        public IObservable<IDevice> ConnectWait(ConnectionConfig config)
        {
            return Observable.Defer(() =>
            {
                if (!Connectable)
                {
                    var error = new BleException(Name + " does not connect");
                    failed.OnNext(error);
                    return Observable.Throw<IDevice>(error);
                }
                if (Status != ConnectionStatus.Connected)
                {
                    Status = ConnectionStatus.Connected;
                    connected.OnNext(this);
                    discovered.OnNext(rx);
                    discovered.OnNext(tx);
                }
                return Observable.Return<IDevice>(this);
            });
        }

        public void CancelConnection()
        {
            Disconnect();
        }

        public IObservable<IDevice> WhenConnected() => connected;
        public IObservable<IDevice> WhenDisconnected() => disconnected;
        public IObservable<BleException> WhenConnectionFailed() => failed;
        public IObservable<IGattCharacteristic> WhenAnyCharacteristicDiscovered() => discovered;

        public IObservable<IGattCharacteristic> GetCharacteristicsForService(Guid serviceUuid)
        {
            return (serviceUuid == UartService ? new IGattCharacteristic[] { rx, tx } : new IGattCharacteristic[0]).ToObservable();
        }

        public IObservable<int> RequestMtu(int size)
        {
            return Observable.Return(size);
        }

        internal void Written(byte[] value)
        {
            string command = Encoding.ASCII.GetString(value);
            string[] lines;
            lock (answers)
            {
                Received.Add(command);
                string key = answers.Keys.Where(command.StartsWith).OrderByDescending(k => k.Length).FirstOrDefault();
                if (key == null)
                {
                    return;
                }
                lines = answers[key];
            }
            Task.Run(async () =>
            {
                foreach (string line in lines)
                {
                    await Task.Delay(AnswerDelay);
                    rx.Notify(Encoding.UTF8.GetBytes(line));
                }
            });
        }
    }

    public class SimulatedCharacteristic : IGattCharacteristic
    {
        private readonly SimulatedTag tag;
        private readonly Subject<CharacteristicGattResult> notifications = new Subject<CharacteristicGattResult>();

        public SimulatedCharacteristic(SimulatedTag tag, Guid uuid, CharacteristicProperties properties)
        {
            this.tag = tag;
            Uuid = uuid;
            Properties = properties;
        }

        public Guid Uuid { get; }
        public CharacteristicProperties Properties { get; }
        public bool IsNotifying { get; internal set; }

        public IObservable<bool> EnableNotifications(bool useIndicationIfAvailable)
        {
            return Observable.Defer(() =>
            {
                IsNotifying = tag.Status == ConnectionStatus.Connected;
                return IsNotifying ? Observable.Return(true) : Observable.Throw<bool>(new BleException("not connected"));
            });
        }

        public IObservable<CharacteristicGattResult> WhenNotificationReceived() => notifications;

        public IObservable<CharacteristicGattResult> WriteWithoutResponse(byte[] value)
        {
            return Observable.Defer(() =>
            {
                if (tag.Status != ConnectionStatus.Connected)
                {
                    return Observable.Throw<CharacteristicGattResult>(new BleException("not connected"));
                }
                tag.Written(value);
                return Observable.Return(new CharacteristicGattResult(this, value));
            });
        }

        internal void Notify(byte[] data)
        {
            if (IsNotifying && tag.Status == ConnectionStatus.Connected)
            {
                notifications.OnNext(new CharacteristicGattResult(this, data));
            }
        }
    }
}
