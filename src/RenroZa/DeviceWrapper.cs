/*
 * Wraps either a wireless WDevice or a BLEDevice behind one set of properties, so callers can read
 * values, labels and units without knowing the transport. Each constructor records which kind it
 * holds in DeviceType, and every pass-through property checks that tag to pick the inner device.
 * Prefix gives a short display name, and CreateWrapper is a static alias for the matching
 * constructor.
 */
using MbComm;

namespace RenroZa
{
    public class DeviceWrapper
    {
        /// <summary>
        /// Getters read WDevice only when this equals SensorTypeWireless and read BleDevice
        /// otherwise, so it must agree with whichever device property is set; the other device
        /// property stays null.
        /// </summary>
        public int DeviceType { get; set; }

        public WDevice WDevice { get; set; }
        public BLEDevice BleDevice { get; set; }

        public decimal ScaledData { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.ScaledData : BleDevice.ScaledData; } }
        public RangeTP RangeTP { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.RangeTP : BleDevice.RangeTP; } }
        public string Label { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.Label : BleDevice.Label; } }

        /// <summary>
        /// Setters test both tags separately, so if DeviceType matches neither constant the
        /// assignment is dropped, while the getter still reads BleDevice.
        /// </summary>
        public int MagTypeTo { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.MagTypeTo : BleDevice.MagTypeTo; } set { if (DeviceType == MbProcess.SensorTypeWireless) { WDevice.MagTypeTo = value; } if (DeviceType == MbProcess.SensorTypeBLE) { BleDevice.MagTypeTo = value; } } }
        public int MagTypeFrom { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.MagTypeFrom : BleDevice.MagTypeFrom; } set { if (DeviceType == MbProcess.SensorTypeWireless) { WDevice.MagTypeFrom = value; } if (DeviceType == MbProcess.SensorTypeBLE) { BleDevice.MagTypeFrom = value; } } }
        public string Units { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.Units : BleDevice.Units; } set { if (DeviceType == MbProcess.SensorTypeWireless) { WDevice.Units = value; } if (DeviceType == MbProcess.SensorTypeBLE) { BleDevice.Units = value; } } }
        public decimal Data { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.Data : BleDevice.Data; } set { if (DeviceType == MbProcess.SensorTypeWireless) { WDevice.Data = value; } if (DeviceType == MbProcess.SensorTypeBLE) { BleDevice.Data = value; } } }
        public int State { get { return DeviceType == MbProcess.SensorTypeWireless ? WDevice.State : BleDevice.State; } }

        public DeviceWrapper(BLEDevice _device)
        {
            DeviceType = MbProcess.SensorTypeBLE;
            BleDevice = _device;
        }

        public DeviceWrapper(WDevice _device)
        {
            DeviceType = MbProcess.SensorTypeWireless;
            WDevice = _device;
        }

        /// <summary>
        /// For BLE the prefix is the device name. For wireless it is a short label picked by
        /// MagTypeFrom: the pressure units give "p", C gives "T".
        /// </summary>
        public string Prefix
        {
            get
            {
                if (DeviceType == MbProcess.SensorTypeBLE)
                {
                    return BleDevice.Name;
                }
                else
                {
                    // The raw MagTypeFrom integer is cast to EFromMagUnits; all six pressure
                    // units, gauge or absolute, collapse to "p", and mV shares "V" with V.
                    switch ((EFromMagUnits)WDevice.MagTypeFrom)
                    {
                        case EFromMagUnits.mbar_g: return "p";
                        case EFromMagUnits.mbar_abs: return "p";
                        case EFromMagUnits.Bar_abs: return "p";
                        case EFromMagUnits.Bar_g: return "p";
                        case EFromMagUnits.psi_g: return "p";
                        case EFromMagUnits.psi_abs: return "p";
                        case EFromMagUnits.C: return "T";
                        case EFromMagUnits.RH: return "RH";
                        // Percent maps to the literal text "Unknown", not to an empty string.
                        case EFromMagUnits.Perct: return "Unknown";
                        case EFromMagUnits.V: return "V";
                        case EFromMagUnits.mV: return "V";
                        case EFromMagUnits.mVac: return "Vac";
                        case EFromMagUnits.mA: return "mA";
                        case EFromMagUnits.Digital: return "Digital";
                    }
                    // Any MagTypeFrom value without a case, including one outside the enum, yields
                    // an empty prefix.
                    return "";
                }
            }
        }

        /// <summary>
        /// Overloads resolve on the static argument type, so a BLEDevice argument always gives a
        /// BLE-tagged wrapper.
        /// </summary>
        public static DeviceWrapper CreateWrapper(BLEDevice device)
        {
            return new DeviceWrapper(device);
        }

        public static DeviceWrapper CreateWrapper(WDevice device)
        {
            return new DeviceWrapper(device);
        }
    }

}
