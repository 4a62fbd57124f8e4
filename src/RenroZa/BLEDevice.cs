/*
 * Describes one detected sensor. Fields with Index 0 to 8 are stored by both serializers. The
 * device handle and the two GATT characteristics are left out of both and are attached after
 * construction through the setters. The computed properties divide the raw MinVal, MaxVal and Data
 * by ten to the power Dot to give scaled numbers and labels.
 */
using System;
using InTheHand.Bluetooth;
using ZeroFormatter;

namespace RenroZa
{
    [Serializable]
    [ZeroFormattable]
    public class BLEDevice
    {
        [Index(0)]
        public virtual string Id { get; set; }
        [Index(1)]
        public virtual string Name { get; set; }
        [Index(2)]
        public virtual int MagTypeFrom { get; set; }
        [Index(3)]
        public virtual int Dot { get; set; }
        [Index(4)]
        public virtual decimal MinVal { get; set; }
        [Index(5)]
        public virtual decimal MaxVal { get; set; }
        [Index(6)]
        public virtual decimal Data { get; set; }
        [Index(7)]
        public virtual int MagTypeTo { get; set; }
        [Index(8)]
        public virtual string Units { get; set; }
        /// <summary>
        /// These handles are not serialized, so a restored instance has them null until
        /// SetUnitChar, SetValueChar and SetInnerDevice are called again.
        /// </summary>
        [NonSerialized]
        [IgnoreFormat]
        private GattCharacteristic unitChar;
        [NonSerialized]
        [IgnoreFormat]
        private GattCharacteristic valueChar;
        [NonSerialized]
        [IgnoreFormat]
        private BluetoothDevice innerDevice;
        [IgnoreFormat]
        public GattCharacteristic GetUnitChar => this.unitChar;
        [IgnoreFormat]
        public GattCharacteristic GetValueChar => this.valueChar;
        [IgnoreFormat]
        public BluetoothDevice GetInnerDevice => this.innerDevice;

        public void SetUnitChar(GattCharacteristic unitChar) => this.unitChar = unitChar;

        public void SetValueChar(GattCharacteristic valueChar) => this.valueChar = valueChar;

        public void SetInnerDevice(BluetoothDevice innerDevice) => this.innerDevice = innerDevice;

        [IgnoreFormat]
        public RangeTP RangeTP {
            get {
                // Example: MinVal -100, MaxVal 2500 and Dot 2 give Min -1.0 and Max 25.0.
                return new RangeTP() { Min = (double)(MinVal / Divisor), Max = (double)(MaxVal / Divisor), R = 100.0 };
            }
        }
        [IgnoreFormat]
        public string Label => $"{ Math.Round(MinVal / Divisor, 2)} to { Math.Round(MaxVal / Divisor, 2)} {BLEHelper.GetAliasLabel(MagTypeFrom)}";
        [IgnoreFormat]
        public string DefaultUnits => BLEHelper.GetAliasLabel(MagTypeFrom) ?? "";
        /// <summary>
        /// Dot 0 gives 1 and Dot 3 gives 1000; the value is computed as a double and then cast to
        /// decimal.
        /// </summary>
        [IgnoreFormat]
        private decimal Divisor => (decimal)Math.Pow(10, Dot);
        [IgnoreFormat]
        public int State => (int)STATE.SQO;
        /// <summary>
        /// Example: Data 1234 with Dot 2 gives 12.34.
        /// </summary>
        [IgnoreFormat]
        public decimal ScaledData => Data / Divisor;
        [IgnoreFormat]
        public string Range => Label;
    }
}
