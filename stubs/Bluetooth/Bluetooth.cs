// Stand-in for the InTheHand.BluetoothLE library (namespace InTheHand.Bluetooth), not served by any
// registry here. No radio is used: the devices come from a simulated-sensor file named by the
// environment variable RENROZA_BLE_SIM (see stubs/ble-sensors.conf). Each device offers the
// sensor service df471523-... with a unit characteristic (df47152b-...: byte 1 unit code, byte 2
// decimals) and a data characteristic (df471524-...: byte 0 status, Int32 value at 2, Int32 min at
// 6, Int32 max at 10, all scaled by 10^decimals), the value following a sine over time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

namespace InTheHand.Bluetooth
{
    /// <summary>Entry point of the library: device discovery.</summary>
    public static class Bluetooth
    {
        /// <summary>Returns the devices listed in the RENROZA_BLE_SIM file (none without it).</summary>
        public static Task<IReadOnlyCollection<BluetoothDevice>> ScanForDevicesAsync(RequestDeviceOptions options)
        {
            return Task.Run<IReadOnlyCollection<BluetoothDevice>>(() =>
            {
                var found = new List<BluetoothDevice>();
                string path = Environment.GetEnvironmentVariable("RENROZA_BLE_SIM");
                if (string.IsNullOrEmpty(path) || !File.Exists(path))
                    return found;
                foreach (string line in File.ReadAllLines(path))
                {
                    string[] f = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length < 9) continue;
                    double D(int i) => double.Parse(f[i], CultureInfo.InvariantCulture);
                    found.Add(new BluetoothDevice(f[1], f[0], byte.Parse(f[2]), byte.Parse(f[3]), D(4), D(5), D(6), D(7), D(8)));
                }
                return found;
            });
        }
    }

    /// <summary>Scan options: no filters; the program always sets AcceptAllDevices.</summary>
    public class RequestDeviceOptions
    {
        public bool AcceptAllDevices { get; set; }
    }

    /// <summary>A GATT service or characteristic UUID.</summary>
    public struct BluetoothUuid
    {
        internal readonly Guid Value;

        private BluetoothUuid(Guid g) { Value = g; }

        public static BluetoothUuid FromGuid(Guid uuid) => new BluetoothUuid(uuid);
    }

    /// <summary>A discovered (simulated) sensor.</summary>
    public class BluetoothDevice
    {
        internal readonly byte Unit, Decimals;
        internal readonly double Min, Max, Low, High, Period;

        internal BluetoothDevice(string id, string name, byte unit, byte decimals, double min, double max, double low, double high, double period)
        {
            Id = id; Name = name; Unit = unit; Decimals = decimals;
            Min = min; Max = max; Low = low; High = high; Period = period;
            Gatt = new RemoteGattServer(this);
        }

        public string Id { get; }
        public string Name { get; }
        public RemoteGattServer Gatt { get; }

        internal int Scaled(double v) => (int)Math.Round(v * Math.Pow(10, Decimals));

        // Current value: a sine between Low and High with the period in seconds.
        internal double Now()
        {
            double t = (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            return Low + (High - Low) * (0.5 + 0.5 * Math.Sin(2 * Math.PI * t / Period));
        }
    }

    /// <summary>The GATT connection of a device.</summary>
    public class RemoteGattServer
    {
        internal RemoteGattServer(BluetoothDevice device) { Device = device; }

        internal readonly BluetoothDevice Device;
        public bool IsConnected { get; private set; }

        public Task ConnectAsync()
        {
            IsConnected = true;
            return Task.FromResult(true);
        }

        public void Disconnect()
        {
            IsConnected = false;
        }

        /// <summary>The sensor service, the only one the program asks for (after connecting).</summary>
        public Task<GattService> GetPrimaryServiceAsync(BluetoothUuid service)
        {
            return Task.FromResult(new GattService(Device));
        }
    }

    /// <summary>A primary service of a device.</summary>
    public class GattService
    {
        internal static readonly Guid UnitChar = Guid.Parse("df47152b-9da9-47cb-abf2-44ba6959979b");

        internal GattService(BluetoothDevice device) { Device = device; }

        internal readonly BluetoothDevice Device;

        /// <summary>The characteristic with that UUID; the program asks only for the unit and data ones.</summary>
        public Task<GattCharacteristic> GetCharacteristicAsync(BluetoothUuid characteristic)
        {
            return Task.FromResult(new GattCharacteristic(this, characteristic));
        }
    }

    /// <summary>A readable characteristic of the sensor service.</summary>
    public class GattCharacteristic
    {
        internal GattCharacteristic(GattService service, BluetoothUuid uuid) { Service = service; Uuid = uuid; }

        internal readonly GattService Service;
        internal readonly BluetoothUuid Uuid;

        /// <summary>Reads the current value: the unit characteristic's, else the data one's.</summary>
        public Task<byte[]> ReadValueAsync()
        {
            BluetoothDevice d = Service.Device;
            if (Uuid.Value == GattService.UnitChar)
                return Task.FromResult(new byte[] { 0, d.Unit, d.Decimals });
            byte[] v = new byte[14];
            Buffer.BlockCopy(BitConverter.GetBytes(d.Scaled(d.Now())), 0, v, 2, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(d.Scaled(d.Min)), 0, v, 6, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(d.Scaled(d.Max)), 0, v, 10, 4);
            return Task.FromResult(v);
        }
    }
}
