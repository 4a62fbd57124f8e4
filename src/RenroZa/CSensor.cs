/*
 * Holds one measurement channel's settings and its live pressure readings, with persisted members
 * marked by ZeroFormatter [Index] and runtime-only state marked [NonSerialized]/[IgnoreFormat].
 * The constructor copies device, units and range from a DeviceWrapper, creates an empty sample
 * dictionary and a 9x9 colour swatch. InitRunTests resets counters, clears the samples and
 * restarts the stopwatch. UpdateValues is then called for each reading: it pulls ScaledData from
 * the wrapper, subtracts the calibration offset, updates min/max and stores a timestamped pair.
 * RangeTP is a plain Min/Max/R holder that the sensor takes from its wrapper.
 */
using CsvHelper;
using MathNet.Numerics.Distributions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Windows.Forms;
using ZeroFormatter;
using InTheHand.Bluetooth;
using System.Threading;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using static System.Net.Mime.MediaTypeNames;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Dynamic;

namespace RenroZa
{
    /// <summary>
    /// ZeroFormatter identifies members by their [Index] number, so each number must stay unique
    /// and unchanged for stored data to read back; this class uses 0 to 25.
    /// </summary>
    [Serializable]

    [ZeroFormattable]
    public class CSensor
    {
        [NonSerialized]
        public SerialPortIo mSerialPort;

        /// <summary>
        /// Samples keyed by the running nCount; it is replaced and written under _lockerSensor, so
        /// any reader needs that lock too.
        /// </summary>
        [IgnoreFormat]
        public Dictionary<int, CPairVal> dPairVal;

        [NonSerialized]
        public Color mTempColor;
        [IgnoreFormat]
        public Color mColor;

        [Index(20)]
        public MbComm.WDevice mDevice;

        [NonSerialized]
        [IgnoreFormat]
        private Thread t;
        [NonSerialized]
        [IgnoreFormat]
        private Thread tRead;

        [NonSerialized]
        [IgnoreFormat]
        public CSensorLogic mSensorLogic;


        [IgnoreFormat]
        public Bitmap circle;
        [NonSerialized]
        [IgnoreFormat]
        public bool InAlarm;

        [NonSerialized]
        [IgnoreFormat]
        double lastP;

        [NonSerialized]
        [IgnoreFormat]
        double lastT;

        [Index(21)]
        public RangeTP PRange;
        [Index(24)]
        public BLEDevice mBLEDevice;


        [Index(0)]
        public bool Enabled { get; set; }
        [Index(1)]
        public DateTime lastRead { get; set; }
        [Index(2)]
        public bool Detected { get; set; }
        [Index(3)]
        public string SensorName { get; set; }
        [Index(4)]
        public string SensorNewName { get; set; }
        [Index(5)]
        public string SensorSerialCode { get; set; }
        [Index(6)]
        public string SensorSerialPort { get; set; }
        [Index(7)]
        public int SensorNumber { get; set; }
        [Index(8)]
        public double SensorTempValue { get; set; }
        [Index(9)]
        public double SensorPresValue { get; set; }
        [Index(10)]
        public string SensorTempUnits { get; set; }
        [Index(11)]
        public string SensorUnits { get; set; }
        [Index(12)]
        public double SensorMaxPresValue { get; set; }
        [Index(13)]
        public double SensorMinPresValue { get; set; }
        [Index(14)]
        public double SensorMaxTempValue { get; set; }
        [Index(15)]
        public double SensorMinTempValue { get; set; }
        [Index(16)]
        public string PressureRange { get; set; }
        /// <summary>
        /// True when the reading is NaN (device state NOK), or when bAlarm is set and the
        /// unit-converted pressure is outside the Low/High band; e.g. Low 1, High 5, converted 6
        /// gives true, but with bAlarm false only NaN counts.
        /// </summary>
        public bool NoValueOrInHighLowAlarm { get => double.IsNaN(this.SensorPresValue) || (this.bAlarm && ((MbComm.CSensorExtensions.ConvertUnits(this, this.SensorPresValue) > this.HighPressureAlarm) || (MbComm.CSensorExtensions.ConvertUnits(this, this.SensorPresValue) < this.LowPressureAlarm))); }

        /// <summary>
        /// Falls back to SensorName when no new name is set, the same rule DisplayName uses.
        /// </summary>
        public override string ToString() => !string.IsNullOrEmpty(SensorNewName) ? SensorNewName : SensorName;
        public string DisplayName { get => (!string.IsNullOrEmpty(SensorNewName) ? SensorNewName : SensorName); }

        public string Prefix => Wrapper.Prefix;

        [Index(17)]
        public bool bAlarm { get; set; }
        [Index(18)]
        public double HighPressureAlarm { get; set; }
        [Index(19)]
        public double PressCalibrationVal { get; set; }


        [Index(22)]
        public double LowPressureAlarm { get; set; }
        [Index(23)]
        public bool UseCustomUnitsLabel { get; set; }
        [Index(25)]
        public int SensorType { get; set; }

        // Not [Serializable]
        [NonSerialized]
        [IgnoreFormat]
        private bool bRun = false;
        [NonSerialized]
        [IgnoreFormat]
        private bool bFirst = true;
        [NonSerialized]
        [IgnoreFormat]
        private int lastTime = 0;
        [NonSerialized]
        [IgnoreFormat]
        private int lastPeriod = 0;
        [NonSerialized]
        [IgnoreFormat]
        private DateTime dtStart = DateTime.Now;
        [NonSerialized]
        [IgnoreFormat]
        private int nCount = 0;
        [NonSerialized]
        [IgnoreFormat]
        private int nTempCount = 0;
        [NonSerialized]
        [IgnoreFormat]
        private long FirstEllapsedMilli = 0;
        [NonSerialized]
        [IgnoreFormat]
        public Stopwatch stopwatch = new Stopwatch();
        [NonSerialized]
        [IgnoreFormat]
        private int nFirstDiscard = 0;
        [NonSerialized]
        [IgnoreFormat]
        public bool bRenamed = false;
        [NonSerialized]
        [IgnoreFormat]
        private double dRandomSeedLow = 0;
        [NonSerialized]
        [IgnoreFormat]
        private double dRandomSeedHigh = 0;
        [NonSerialized]
        [IgnoreFormat]
        public int nCountRead = 0;
        [NonSerialized]
        [IgnoreFormat]
        public int nLastCountRead = 0;
        [NonSerialized]
        [IgnoreFormat]
        public int nLastCountAlarm = 0;

        [NonSerialized]
        [IgnoreFormat]
        bool isDebugging = false;
        [NonSerialized]
        [IgnoreFormat]
        private int countPres;
        [NonSerialized]
        [IgnoreFormat]
        private List<double> lValsPres;
        [NonSerialized]
        [IgnoreFormat]
        private int lasTime;
        [NonSerialized]
        [IgnoreFormat]
        public bool bHideMaxMin;

        [NonSerialized]
        [IgnoreFormat]
        public DeviceWrapper Wrapper;


        /// <summary>
        /// Wrapper must be non-null, and SensorNumber must be a valid key or index into
        /// Utils.dColors, or construction fails.
        /// </summary>
        public CSensor(CSensorLogic l_SensorLogic, bool l_Enabled, bool l_Detected, string l_SensorName, DeviceWrapper l_wrapper, int l_SensorNumber,
            double l_SensorValue, int _sensorType, string l_SensorSerialCode = "")
        {
            this.mSensorLogic = l_SensorLogic;
            this.Enabled = l_Enabled;
            this.Detected = l_Detected;
            this.SensorName = l_SensorName;
            this.SensorType = _sensorType;
            this.Wrapper = l_wrapper;
            this.mDevice = this.Wrapper.WDevice;
            this.mBLEDevice = this.Wrapper.BleDevice;
            this.SensorNumber = l_SensorNumber;
            this.SensorPresValue = l_SensorValue;
            this.SensorUnits = l_wrapper.Units;
            this.SensorTempUnits = "";
            this.SensorSerialCode = l_SensorSerialCode;
            lock (_lockerSensor)
            {
                dPairVal = new Dictionary<int, CPairVal>();
            }
            // Sentinels: max starts at the lowest double and min at the highest, so the first real
            // reading replaces both in SetMinMax.
            this.SensorMaxPresValue = double.MinValue;
            this.SensorMinPresValue = double.MaxValue;
            this.SensorMaxTempValue = double.MinValue;
            this.SensorMinTempValue = double.MaxValue;
            this.mColor = Utils.dColors[this.SensorNumber];

            PRange = this.Wrapper.RangeTP;
            CreateCircle();


        }

        /// <summary>
        /// Draws a filled 9x9 square, not a round shape, and replaces the circle field; unlike the
        /// other overload it ignores mColor.
        /// </summary>
        public Bitmap CreateCircle(Color c)
        {
            int w = 9, h = 9;
            circle = new Bitmap(w, h);

            using (Graphics gr = Graphics.FromImage(circle))
            using (Brush brush = new SolidBrush(c))
                gr.FillRectangle(brush, 0, 0, w, h);

            return circle;
        }

        public Bitmap CreateCircle()
        {
            int w = 9, h = 9;
            circle = new Bitmap(w, h);

            using (Graphics gr = Graphics.FromImage(circle))
            using (Brush brush = new SolidBrush(mColor))
                gr.FillRectangle(brush, 0, 0, w, h);

            return circle;
        }


        /// <summary>
        /// Must run before a series of UpdateValues calls, since it starts the stopwatch whose
        /// elapsed ticks are added to dtStart to timestamp each reading.
        /// </summary>
        public void InitRunTests()
        {
            countPres = 0;
            nCountRead = 0;
            nLastCountRead = 0;
            this.bFirst = true;
            this.lastP = lastT = 0;
            {
                // lValsPres is created only here, so it stays null until a run is initialised.
                lValsPres = new List<double>();
            }
            lock (_lockerSensor)
            {
                this.dPairVal = new Dictionary<int, CPairVal>();
            }
            dtStart = DateTime.Now;
            // DateTime.MinValue marks that no reading has been taken in this run.
            this.lastRead = DateTime.MinValue;
            bRun = true;

            nFirstDiscard = 0;
            nCount = 0;
            nTempCount = 0;
            dtStart = DateTime.Now;

            stopwatch = new Stopwatch();
            stopwatch.Start();
            // Taken immediately after Start, so this is at or near zero.
            FirstEllapsedMilli = stopwatch.ElapsedMilliseconds;
        }

        /// <summary>
        /// A value from GetTicks can be passed to UpdateValues to stamp several sensors with one
        /// instant instead of each reading its own stopwatch.
        /// </summary>
        public long GetTicks() => stopwatch.ElapsedTicks;
        public void UpdateValues(long? ticks = null)
        {
            // While Form_Dashboard.nPause is non-zero nothing is recorded and neither counter
            // advances.
            if (Form_Dashboard.nPause == 0)
            {
                lastP = (double)this.Wrapper.ScaledData;
                this.lastRead = dtStart.AddTicks(ticks ?? stopwatch.ElapsedTicks);
                // E.g. ScaledData 10.5 with PressCalibrationVal 0.3 stores 10.2; a NOK state
                // stores NaN, which SetMinMax then leaves out because comparisons with NaN are
                // false.
                this.SensorPresValue = (this.Wrapper.State == (int)STATE.NOK) ? double.NaN : (lastP - PressCalibrationVal);
                this.SetMinMax();
                lock (_lockerSensor)
                {
                    // nCount rises only here and is reset by InitRunTests, so keys run 0, 1, 2…;
                    // indexer assignment overwrites rather than throwing on a repeated key.
                    this.dPairVal[this.nCount] = new CPairVal(this.lastRead, this.SensorPresValue);
                }
                this.nCount++;
                this.nCountRead++;
            }
        }

        /// <summary>
        /// InitRunTests does not reset the extremes, so max/min carry across runs and reset only
        /// when a new CSensor is constructed.
        /// </summary>
        private void SetMinMax()
        {
            if (this.SensorMaxPresValue < this.SensorPresValue)
            {
                this.SensorMaxPresValue = this.SensorPresValue;
            }
            if (this.SensorMinPresValue > this.SensorPresValue)
            {
                this.SensorMinPresValue = this.SensorPresValue;
            }
        }


        /// <summary>
        /// Static, so one lock is shared by every CSensor instance and sample writes on different
        /// sensors wait for each other.
        /// </summary>
        [NonSerialized]
        [IgnoreFormat]
        public static readonly object _lockerSensor = new object();
        [NonSerialized]
        [IgnoreFormat]
        public static readonly object _lockerComPort = new object();
    }



    /// <summary>
    /// PRange holds the wrapper's RangeTP object itself, since assigning a class copies the
    /// reference, so changes through either are seen by both.
    /// </summary>
    [Serializable]
    [ZeroFormattable]
    public class RangeTP
    {
        [Index(0)]
        public double Min { get; set; }
        [Index(1)]
        public double Max { get; set; }
        [Index(2)]
        public double R { get; set; }

        public RangeTP()
        {
        }


    }
}
