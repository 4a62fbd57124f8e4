/*
 * Keeps the set of detected sensors, polls them on a background thread and pushes each reading
 * into the graph and table controls. DetectSensors rebuilds dSensors from wireless Modbus and BLE
 * detection, carrying names, colours and enabled state over by serial code, then applies stored
 * per-serial settings. Methods that reach the controls need AssociateSensorsUC to have run first.
 * RunTests starts VRunTest, which reads every sensor while bRun is true and calls
 * CheckCheckedState to draw each cycle on the UI thread under Form_Dashboard._lockerSch. StopTests
 * clears bRun and ends the thread, and Filter trims the stored readings to a chart time window.
 */
using Microsoft.Win32;
using Modbus.Device;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using static MbComm.MbProcess;

namespace RenroZa
{
    /// <summary>
    /// Only fields without [NonSerialized] are kept with a saved object. After binary
    /// deserialization the marked fields are null because their initializers do not run, which is
    /// why RunTests, StopTests and ClearSensors recreate stopWatch or dBackUpSensors when they find
    /// them missing.
    /// </summary>
    [Serializable]
    public class CSensorLogic
    {
        public DateTime StartTime { get; set; }
        /// <summary>
        /// VRunTest sets this once every sensor is initialised. StopTests clears it, and so does
        /// the catch in VRunTest; the polling loop and its per-sensor loops test it to stop.
        /// </summary>
        public bool bRun = false;
        [NonSerialized]
        private Thread t;
        /// <summary>
        /// Keyed by the port name built in DetectSensors, for example "Sensor 4" for wireless
        /// channel 3 or "Sensor 1001" for the first BLE device. The controls are handed this same
        /// instance through SetSensors.
        /// </summary>
        public Dictionary<string, CSensor> dSensors = new Dictionary<string, CSensor>();
        [NonSerialized]
        public Dictionary<string, CSensor> dBackUpSensors = new Dictionary<string, CSensor>();
        [NonSerialized]
        private List<string> lPorts;
        [NonSerialized]
        private Dictionary<string, SerialPort> dPorts = new Dictionary<string, SerialPort>();
        [NonSerialized]
        public UCGraph ucGraph;
        [NonSerialized]
        public UCTableAlarms ucTableAlarms;
        [NonSerialized]
        public UCTableSensors ucTableSensors;
        [NonSerialized]
        public UCTableReadings ucTableReadings;
        [NonSerialized]
        public FormGraphSelection ucGraphSelection;
        [NonSerialized]
        public UCVisualisation ucVisualisation;
        public List<string> sensorNames { get; set; }
        [NonSerialized]
        private Form_Dashboard ParentForm;
        public DateTime StopTime { get; set; }
        public long DurationSeconds { get; set; }
        public string TestName { get; set; }
        public List<CAnnotation> Annotations { get; set; }
        public List<string> TestComments { get; set; }
        public CTest mTest { get; set; }
        public DateTime? dtFirstAlarm { get; set; }

        [NonSerialized]
        private System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
        [NonSerialized]
        private long periodEllapsed = 0;


        /// <summary>
        /// Only the dashboard is stored here. It is used for rescans from DetectSensors, and the
        /// controls are attached later by AssociateSensorsUC.
        /// </summary>
        public CSensorLogic(Form_Dashboard f)
        {
            ParentForm = f;
        }

        /// <summary>
        /// bShowNumber chooses whether the "Found N sensors" notice is always shown or only when
        /// nothing was found. In both cases the notice can trigger a rescan through the dashboard.
        /// </summary>
        public void DetectSensors(bool bShowNumber)
        {
            var dNewSensors = new Dictionary<string, CSensor>();

            var backup = dSensors.Select(x => new { PortName = x.Key, SN = x.Value.SensorSerialCode }).ToList();


            if (COptions.bUseWireless == true)
            {
                var wirelessDevices = MbComm.MbProcess.Detect();
                foreach (var dev in wirelessDevices)
                {
                    // The name is derived from the zero-based channel: ChannelBase0 = 3 gives
                    // "Sensor 4". A second device on the same channel overwrites the first in
                    // dNewSensors.
                    string PortName = "Sensor " + (dev.ChannelBase0 + 1).ToString();
                    // The cached device keeps the unit of its first detection: the options' unit is set again.
                    dev.MagTypeTo = (int)DeviceType.DisplayUnits((MbComm.EFromMagUnits)dev.MagTypeFrom, out string shown);
                    // The unit text chosen by DisplayUnits is kept on the device together with its
                    // unit type.
                    dev.Units = shown;

                    // Identity across scans is the serial number as text, not the channel, so a
                    // sensor moved to another channel still keeps its name and colour.
                    var existing = dSensors.Values.FirstOrDefault(x => x.SensorSerialCode == dev.SerialNumber.ToString());
                    if (existing != null) //PRESERVE name etc.
                    {
                        // Enabled, SensorNewName and mColor come from the previous object.
                        // CreateCircle is then called so the marker is drawn with the kept colour.
                        var newSensor = new CSensor(this, existing.Enabled, true, PortName,
                            DeviceWrapper.CreateWrapper(dev), dev.ChannelBase0 + 1, 0, SensorTypeWireless, dev.SerialNumber.ToString())
                        {
                            SensorNewName = existing.SensorNewName,
                            mColor = existing.mColor
                        };
                        newSensor.CreateCircle();

                        dNewSensors[PortName] = newSensor;
                    }
                    else
                    {
                        var newSensor = new CSensor(this, true, true, PortName,
                            DeviceWrapper.CreateWrapper(dev), dev.ChannelBase0 + 1, 0, SensorTypeWireless, dev.SerialNumber.ToString());
                        // New sensors are named with their prefix plus the channel number, e.g.
                        // Prefix + "4" for channel 3.
                        newSensor.SensorNewName = newSensor.Prefix + (dev.ChannelBase0 + 1).ToString();
                        dNewSensors[PortName] = newSensor;
                    }
                }
            }
            if (COptions.bUseBluetooth == true)
            {
                // nSens is incremented before use, so BLE sensors get 1001, 1002 and so on in
                // detection order, apart from the channel-based wireless numbers. Their names
                // depend on that order, while identity again comes from dev.Id.
                int nSens = 1000; //to avoid conflict
                // .Result blocks the caller until detection finishes, and any exception from it
                // comes back wrapped in an AggregateException.
                var bleDevices = System.Threading.Tasks.Task.Run(() => BLEHelper.Detect(true)).Result;
                foreach (var dev in bleDevices)
                {
                    nSens++;
                    string PortName = "Sensor " + nSens.ToString();

                    var existing = dSensors.Values.FirstOrDefault(x => x.SensorSerialCode == dev.Id);
                    if (existing != null) //PRESERVE name etc.
                    {
                        var newSensor = new CSensor(this, existing.Enabled, true, PortName,
                            DeviceWrapper.CreateWrapper(dev), nSens, 0,
                            SensorTypeBLE,
                            dev.Id)
                        {
                            SensorNewName = existing.SensorNewName,
                            mColor = existing.mColor
                        };
                        newSensor.CreateCircle();

                        dNewSensors[PortName] = newSensor;
                    }
                    else
                    {
                        var newSensor = new CSensor(this, true, true, PortName,
                            DeviceWrapper.CreateWrapper(dev), nSens, 0,
                            SensorTypeBLE,
                            dev.Id);
                        newSensor.SensorNewName = newSensor.Prefix + nSens.ToString();
                        dNewSensors[PortName] = newSensor;
                    }
                }
            }

            // The dictionary is cleared and refilled in place instead of replaced, so controls
            // already holding this instance see the new sensors.
            dSensors.Clear();
            foreach (var v in dNewSensors)
            {
                dSensors[v.Key] = v.Value;
            }
            // Settings kept by serial code (FormSensorSettings) are read while none are in memory, and given to the sensors.
            if (Form_Dashboard.SensorConfig.mSensorConfig.Count == 0)
                Form_Dashboard.SensorConfig = ObjectSerialize.DeSerialize(System.IO.Path.Combine(Application.StartupPath, "Preconf", "sensorconfig.dat")) as CSensorConfig ?? Form_Dashboard.SensorConfig;
            // Stored settings are applied last, so they override the name and enabled state
            // carried over from the previous scan. Sensors without an entry keep what the scan
            // gave them.
            foreach (var s in dSensors.Values)
                if (Form_Dashboard.SensorConfig.mSensorConfig.TryGetValue(s.SensorSerialCode, out var c))
                {
                    s.SensorNewName = c.SensorNewName;
                    s.Enabled = c.Enabled;
                    s.bAlarm = c.bAlarm;
                    s.HighPressureAlarm = c.HighPressureAlarm;
                    s.LowPressureAlarm = c.LowPressureAlarm;
                }
            // With bShowNumber false the notice appears only for an empty result, e.g. "Found 0
            // sensors!".
            if (bShowNumber)
            {
                FormNotice fs = new FormNotice();
                fs.SetLabel("Found " + dSensors.Count.ToString() + " sensors!");
                fs.ShowDialog();
                // DoEvents processes the messages queued while the modal notice was open before a
                // rescan may start.
                Application.DoEvents();
                if (fs.bRescan == true)
                {
                    ParentForm.RescanSensors(false);
                }
            }
            else
            {
                if (dSensors.Count == 0)
                {
                    FormNotice fs = new FormNotice();
                    fs.SetLabel("Found " + dSensors.Count.ToString() + " sensors!");
                    fs.ShowDialog();
                    Application.DoEvents();

                    if (fs.bRescan == true)
                    {
                        ParentForm.RescanSensors(false);
                    }
                }
            }
        }

        /// <summary>
        /// Returns early when the controls are not attached yet. Otherwise it pushes the new names
        /// to the selection and readings controls, then clears bRenamed on every sensor so the next
        /// rename starts from none pending.
        /// </summary>
        public void DoRename()
        {
            if (ucGraphSelection == null)
                return;
            ucGraphSelection.DoRename();

            ucTableReadings.DoRename();

            foreach (var s in dSensors.Values)
            {
                s.bRenamed = false;
            }

        }

        /// <summary>
        /// All five controls receive the same dSensors instance, so later in-place changes from
        /// DetectSensors reach them without another call.
        /// </summary>
        public void AssociateSensorsUC(FormGraphSelection sel, UCTableSensors r, UCGraph g, UCTableReadings tr, UCTableAlarms ta,
            UCVisualisation _ucVisualisation)
        {
            ucGraph = g;
            ucGraphSelection = sel;

            ucVisualisation = _ucVisualisation;

            ucTableSensors = r;
            ucTableReadings = tr;
            ucTableAlarms = ta;

            ucGraphSelection.SetSensorLogic(this);

            ucGraph.SetSensors(dSensors);
            ucGraphSelection.SetSensors(dSensors);
            ucTableSensors.SetSensors(dSensors);
            ucVisualisation.SetSensors(dSensors);
            ucTableReadings.SetSensors(dSensors);
        }

        private void uc_LoadCheck(object sender, LoadCheckEventArgs e)
        {
            try
            {
                ucGraphSelection.dUCSensors[e.SensorName].SetCheck(e.Enabled);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores the name, enabled state and colour of each backed-up sensor onto the current
        /// sensor with the same serial code, then refreshes its check box and images. The control
        /// dictionaries must have an entry under the matched name, because these lookups are not
        /// guarded.
        /// </summary>
        public void RecoverBackupState()
        {
            ucGraphSelection.RecoverBackupState();

            foreach (var s in dBackUpSensors.Values)
            {
                // Backed-up sensors are matched to the current ones by serial code, and the match
                // is indexed by its own SensorName, which changes when the channel does.
                var f = dSensors.Values.FirstOrDefault(x => x.SensorSerialCode == s.SensorSerialCode);
                if (f != null)
                {
                    // The key and SensorName agree when dSensors was filled by DetectSensors.
                    // Example: serial X backed up as "Sensor 3" and now found on channel 5 updates
                    // "Sensor 5".
                    if (dSensors.ContainsKey(f.SensorName))
                    {
                        dSensors[f.SensorName].SensorNewName = s.SensorNewName;
                        dSensors[f.SensorName].Enabled = s.Enabled;
                        dSensors[f.SensorName].mColor = s.mColor;
                        dSensors[f.SensorName].CreateCircle();

                        ucGraphSelection.dUCSensors[f.SensorName].SetCheck(s.Enabled);
                        ucTableSensors.dUCSensors[f.SensorName].CheckImageName();
                        ucGraphSelection.dUCSensors[f.SensorName].CheckImageName();
                        ucTableReadings.dUCSensors[f.SensorName].CheckImageName();
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the sensor's image in the three table controls. A missing entry or unattached
        /// control throws, and the exception is swallowed.
        /// </summary>
        public void CheckImages(CSensor s)
        {
            try
            {
                ucTableSensors.dUCSensors[s.SensorName].CheckImageName();
                ucGraphSelection.dUCSensors[s.SensorName].CheckImageName();
                ucTableReadings.dUCSensors[s.SensorName].CheckImageName();
            }
            catch
            {
            }
        }

        /// <summary>
        /// A fresh dictionary is built each time so no older snapshot is mixed in. It holds
        /// references, so later changes to the same objects also show in the backup.
        /// </summary>
        public void KeepBackSensors()
        {
            dBackUpSensors = new Dictionary<string, CSensor>();
            foreach (var s in dSensors.Values)
            {
                dBackUpSensors[s.SensorName] = s;
            }
        }

        /// <summary>
        /// With bKeepBack true the current sensors are snapshotted before the controls are cleared.
        /// With false the existing snapshot stays, and an empty one is created only when
        /// deserialization left it null.
        /// </summary>
        public void ClearSensors(bool bKeepBack)
        {
            if (bKeepBack)
            {
                KeepBackSensors();
            }
            else
            {
                if (dBackUpSensors == null)
                {
                    dBackUpSensors = new Dictionary<string, CSensor>();
                }
            }
            // When the controls were never attached there is nothing to clear.
            if (ucTableReadings == null)
                return;
            ucTableReadings.ClearSensors();
            ucTableSensors.ClearSensors();
            ucVisualisation.ClearSensors();
            ucGraphSelection.ClearSensors();

            ucTableAlarms.Clear();
        }

        /// <summary>
        /// Order matters: the stopwatch starts, the graph gets the sensor set, calibration values
        /// are applied by serial code, and only then does the polling thread start and read them.
        /// </summary>
        public void RunTests()
        {
            if (stopWatch == null)
            {
                stopWatch = new System.Diagnostics.Stopwatch();
            }
            stopWatch.Start();
            periodEllapsed = stopWatch.ElapsedMilliseconds;

            ucGraph.SetSensors(dSensors);
            // DoEvents lets the graph process SetSensors before the polling thread begins invoking
            // onto it.
            Application.DoEvents();

            foreach (var sen in dSensors.Keys)
            {
                // Calibration is looked up by serial code, so a sensor keeps its value whatever
                // channel or name it has this run. Sensors without an entry keep their current
                // PressCalibrationVal.
                if (Form_Dashboard.dCalibrationVals.ContainsKey(dSensors[sen].SensorSerialCode))
                {
                    dSensors[sen].PressCalibrationVal = Form_Dashboard.dCalibrationVals[dSensors[sen].SensorSerialCode];
                }
            }

            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // the loop ends or StopTests stops it.
            t = new Thread(VRunTest);
            t.Start();
        }

        /// <summary>
        /// Runs on the polling thread. It initialises every sensor, opens the wireless Modbus port
        /// and connects BLE devices, then loops while bRun: read all wireless channels, read all
        /// BLE values, apply the readings, draw through CheckCheckedState, and sleep.
        /// </summary>
        private void VRunTest()
        {
            SerialPort serialPort = new SerialPort();
            ModbusSerialMaster master = null;

            try
            {
                foreach (var sen in dSensors.Keys)
                {
                    dSensors[sen].InitRunTests();
                }

                bRun = true;

                byte slaveAddress = 11;
                int start = MbComm.MbProcess.uiDataBaseRegisterAddr;

                // The port comes from the first wireless sensor's device. Without one a
                // placeholder name is used, and that port is never opened, because opening happens
                // only under the same condition below.
                var sPort = COptions.bUseWireless && dSensors.Values.Any(x => x.SensorType == MbComm.MbProcess.SensorTypeWireless) ?
                                    dSensors.Values.Where(x => x.SensorType == MbComm.MbProcess.SensorTypeWireless).FirstOrDefault().mDevice.sPort
                                : "COM1" /*whatever, just to avoid crash*/;

                // The using block disposes the port when the loop exits normally.
                using (serialPort = new SerialPort(sPort, 38400, Parity.None, 8, StopBits.One))
                {
                    if (COptions.bUseWireless && dSensors.Values.Any(x => x.SensorType == MbComm.MbProcess.SensorTypeWireless)) //starts regular port, if it is
                    {
                        if (!serialPort.IsOpen)
                            serialPort.Open();
                        // A read or write that gets no reply within 1000 ms fails. Any exception
                        // that escapes the loop ends polling through the catch below.
                        serialPort.ReadTimeout = serialPort.WriteTimeout = 1000;

                        master = ModbusSerialMaster.CreateRtu(serialPort);
                    }
                    if (COptions.bUseBluetooth == true) //start BLE sensor, if it is
                    {
                        // BLE devices are detected again here and each GATT connection is opened
                        // before polling. The poll loop also reconnects any device found
                        // disconnected.
                        var bleDevices = System.Threading.Tasks.Task.Run(() => BLEHelper.Detect(true)).Result;

                        foreach (var ble in bleDevices.Select(x => x.GetInnerDevice).ToList())
                        {
                            if (ble.Gatt.IsConnected == false)
                                ble.Gatt.ConnectAsync().ConfigureAwait(false).GetAwaiter().GetResult();
                        }
                    }

                    Random rnd = new Random();

                    while (bRun)
                    {
                        Dictionary<string, decimal> readings = new Dictionary<string, decimal>();
                        long timeTicks = 0;

                        // master exists only when a wireless sensor exists, and this loop visits
                        // only wireless sensors, so with none present it does nothing.
                        if (COptions.bUseWireless) //Query - and WAIT for the response for wireless module / sensors
                        {
                            foreach (var dev in dSensors.Where(x => x.Value.SensorType == SensorTypeWireless))
                            {
                                // Each channel owns a block of 10 holding registers from start:
                                // channel 2 reads start+20 to start+29. Index 0 is the value, 6
                                // the rate code, 8 quality and 9 age.
                                var registers = master.ReadHoldingRegisters(slaveAddress, (ushort)(start + dev.Value.mDevice.ChannelBase0 * 10), 10);

                                dev.Value.mDevice.UpdateRate = MbComm.MbProcess.GetUpdateRate((byte)registers[6]); //compatible with wireless module
                                dev.Value.mDevice.Quality = (byte)registers[8];
                                dev.Value.mDevice.Age = (byte)registers[9];

                                // The value is recorded as 0 while the wrapper reports no
                                // connection.
                                readings[dev.Key] = dev.Value.Wrapper.State != MbComm.MbProcess.DataState.BadNoConnect ? registers[0] : 0;
                                // timeTicks is overwritten for each sensor, so every reading in
                                // this cycle is stamped with the last sensor's ticks.
                                timeTicks = dev.Value.GetTicks();
                                // break leaves only this inner loop; the while condition then sees
                                // bRun false and ends the cycle.
                                if (bRun == false)
                                    break;
                            }
                        }

                        if (COptions.bUseBluetooth == true)
                        {
                            foreach (var dev in dSensors.Where(x => x.Value.SensorType == SensorTypeBLE))
                            {
                                if (dev.Value.mBLEDevice.GetInnerDevice.Gatt.IsConnected == false)
                                    dev.Value.mBLEDevice.GetInnerDevice.Gatt.ConnectAsync().ConfigureAwait(false).GetAwaiter().GetResult();

                                // When either characteristic is missing no reading is added, so
                                // the sensor's Wrapper.Data keeps its previous value this cycle.
                                if (dev.Value.mBLEDevice.GetValueChar != null && dev.Value.mBLEDevice.GetUnitChar != null)
                                {
                                    try
                                    {
                                        var val = dev.Value.mBLEDevice.GetValueChar.ReadValueAsync().ConfigureAwait(false).GetAwaiter().GetResult();

                                        var bytes = val.ToArray();

                                        // Packets shorter than 14 bytes are ignored. Otherwise a
                                        // 32-bit integer is taken from bytes 2 to 5 in the
                                        // machine's byte order.
                                        if (bytes.Length >= 14)
                                        {
                                            readings[dev.Key] = BitConverter.ToInt32(bytes, 2);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed read is recorded as 0 rather than ending the
                                        // polling loop.
                                        readings[dev.Key] = 0;
                                    }
                                }
                                timeTicks = dev.Value.GetTicks();
                                if (bRun == false)
                                    break;
                            }
                        }

                        // Readings are applied only after both groups have been read, so all
                        // sensors of a cycle share one timeTicks.
                        foreach (var reading in readings)
                        {
                            dSensors[reading.Key].Wrapper.Data = reading.Value;

                            //for test purposes
                            if (COptions.bTest)
                            {
                                // With bTest on, random noise from 0 up to 100 is added to each
                                // reading.
                                dSensors[reading.Key].Wrapper.Data = dSensors[reading.Key].Wrapper.Data + ((decimal)rnd.NextDouble() * 100);
                            }
                            dSensors[reading.Key].UpdateValues(timeTicks);
                        }

                        // Invoke inside CheckCheckedState blocks this thread until the UI thread
                        // has drawn the cycle, so drawing paces the loop.
                        CheckCheckedState(DateTime.Now);

                        // A configured interval of 500 gives a 500 ms pause after each cycle's
                        // reads. Zero becomes 1 ms so the loop still yields.
                        if (COptions.PressureIntervalToMs != 0)
                        {
                            Thread.Sleep((int)COptions.PressureIntervalToMs);
                        }
                        else
                        {
                            Thread.Sleep(1);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                CloseComms(serialPort, master);
                // The polling has ended, so bRun is cleared. A failure is shown; a stop request
                // (bRun already false, or the Abort in StopTests) is not.
                bool failed = bRun && !(ex is ThreadAbortException);
                bRun = false;
                if (failed)
                    ucGraph?.BeginInvoke(new Action(() => MessageBox.Show("Reading the sensors stopped: " + ex.Message, "Error")));
            }
            finally
            {
                // finally runs after both a normal exit and the catch.
                CloseComms(serialPort, master);
            }
            CloseComms(serialPort, master);
        }

        /// <summary>
        /// Each step has its own try, so a failure in one, such as a null master when no wireless
        /// sensor was used, does not skip closing and disposing the port.
        /// </summary>
        private void CloseComms(SerialPort serialPort, ModbusSerialMaster master)
        {
            try
            {
                master.Dispose();
                master = null;
            }
            catch { }

            try
            {
                serialPort.Close();
            }
            catch { }

            try
            {
                serialPort.Dispose();
            }
            catch { }
        }

        public void TrimSensorVals(DateTime dt)
        {
        }

        /// <summary>
        /// Called from the polling thread each cycle. It first applies a pending select-all toggle
        /// on the UI thread. Then, in one Invoke under _lockerSch, it suspends chart updates, sets
        /// the X axis for a live test, applies per-sensor selection changes, adds new points,
        /// resumes the chart and refreshes the labels.
        /// </summary>
        public void CheckCheckedState(DateTime dtNow)
        {
            try
            {
                if (ucGraphSelection.bChanged)
                {
                    ucGraphSelection.Invoke(new Action(() =>
                    {
                        foreach (var s in ucGraphSelection.dUCSensors.Values)
                        {
                            s.SetCheck(ucGraphSelection.bSelected);
                        }
                    }));
                    // The flag is cleared after the Invoke returns, so the toggle is applied once.
                    ucGraphSelection.bChanged = false;
                }
            }
            catch { }

            ucGraph.Invoke(new Action(() =>
            {
                lock (Form_Dashboard._lockerSch)
                {
                    var c = ucGraph.GetChart();

                    foreach (var series in c.Series)
                    {
                        series.Points.SuspendUpdates();
                    }

                    try
                    {


                        // The axis is moved only during a live test; a loaded test keeps its own
                        // range.
                        if (Form_Dashboard.TestLoaded == false)
                        {
                            foreach (var vCA in c.ChartAreas)
                            {
                                if (vCA.AxisX.Minimum != Form_Dashboard.dtStartTest.ToOADate())
                                {
                                    vCA.AxisX.Minimum = Form_Dashboard.dtStartTest.ToOADate();
                                }

                                // Elapsed time is rounded up to a multiple of Secs2Reload. If
                                // Secs2Reload were 60 and 75 s had passed, Ceiling(1.25) = 2 gives
                                // a 120 s axis end, so the axis grows in steps. Each bound is
                                // assigned only when it differs.
                                int axisEndSeconds = (int)Math.Ceiling(DateTime.Now.Subtract(Form_Dashboard.dtStartTest).TotalSeconds / UCGraph.Secs2Reload)
                                    * UCGraph.Secs2Reload;


                                if (vCA.AxisX.Maximum != Form_Dashboard.dtStartTest.AddSeconds(axisEndSeconds).ToOADate())
                                {
                                    vCA.AxisX.Maximum = Form_Dashboard.dtStartTest.AddSeconds(axisEndSeconds).ToOADate();
                                }
                            }
                        }

                        foreach (var s in dSensors.Values)
                        {
                            try
                            {
                                if (ucGraphSelection.dUCSensors[s.SensorName].bChanged)
                                {
                                    s.Enabled = ucGraphSelection.dUCSensors[s.SensorName].bSelected;
                                    ucGraph.SetVisible(s.SensorName, ucGraphSelection.dUCSensors[s.SensorName].bSelected);

                                    ucGraphSelection.dUCSensors[s.SensorName].bChanged = false;
                                }

                                // Only the readings between the last drawn count and the current
                                // count are added, e.g. from 40 to 45. The last count is then
                                // advanced so the next cycle adds only newer ones.
                                int cCount = s.nCountRead;
                                int lCount = s.nLastCountRead;

                                ucGraph.AddReadingRange(dtNow, s, lCount, cCount, false);

                                s.nLastCountRead = cCount;
                            }
                            catch
                            {
                                // A sensor with no entry in the selection control, or one whose
                                // drawing throws, is skipped for this cycle without stopping the
                                // others.
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }

                    // Every exception inside is caught above, so updates are always resumed after
                    // being suspended.
                    foreach (var series in c.Series)
                    {
                        series.Points.ResumeUpdates();
                    }

                    //Update sensor's table
                    ucTableSensors.UpdateLabels();
                    ucVisualisation.UpdateLabels();
                    ucGraphSelection.UpdateLabels();
                    ucTableReadings.UpdateLabels();
                }
            }));
        }

        /// <summary>
        /// Does the same selection work as CheckCheckedState without marshaling. Because it touches
        /// controls directly, it belongs on the UI thread, and it adds no chart points.
        /// </summary>
        public void CheckCheckedStateNoInvoke()
        {
            if (ucGraphSelection.bChanged)
            {
                foreach (var s in ucGraphSelection.dUCSensors.Values)
                {
                    s.SetCheck(ucGraphSelection.bSelected);
                }
                ucGraphSelection.bChanged = false;
            }

            foreach (var s in dSensors.Values)
            {
                CheckCheckedStateSensorNoInvoke(s);
            }
        }
        /// <summary>
        /// Applies a changed check box of this one sensor to its Enabled flag and graph visibility,
        /// then clears the change flag. It returns when the selection control has no entries or no
        /// entry for this name.
        /// </summary>
        public void CheckCheckedStateSensorNoInvoke(CSensor s)
        {
            try
            {
                if (!ucGraphSelection.dUCSensors.Any() || !ucGraphSelection.dUCSensors.ContainsKey(s.SensorName))
                    return;
                if (ucGraphSelection.dUCSensors[s.SensorName].bChanged)
                {
                    s.Enabled = ucGraphSelection.dUCSensors[s.SensorName].bSelected;
                    ucGraph.SetVisible(s.SensorName, ucGraphSelection.dUCSensors[s.SensorName].bSelected);

                    ucGraphSelection.dUCSensors[s.SensorName].bChanged = false;
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Refreshes the images for the sensor whose SensorName matches _s, marshaling to the UI
        /// thread when called from another thread. Nothing happens if no current sensor has that
        /// name, and lookup failures are swallowed.
        /// </summary>
        public void CheckImageNameNoInvoke(CSensor _s)
        {
            try
            {
                if (ucGraph.InvokeRequired)
                {
                    ucGraph.Invoke(new Action(() =>
                    {
                        foreach (var s in dSensors.Values)
                        {
                            if (_s.SensorName == s.SensorName)
                            {
                                ucTableSensors.dUCSensors[s.SensorName].CheckImageName();
                                ucTableReadings.dUCSensors[s.SensorName].CheckImageName();
                            }
                        }
                    }));
                }
                else
                {
                    foreach (var s in dSensors.Values)
                    {
                        if (_s.SensorName == s.SensorName)
                        {
                            ucTableSensors.dUCSensors[s.SensorName].CheckImageName();
                            ucTableReadings.dUCSensors[s.SensorName].CheckImageName();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the max/min display of the matching sensor in the sensors and readings tables,
        /// marshaling to the UI thread when needed. Failures are swallowed.
        /// </summary>
        public void ResetMaxMin(CSensor _s)
        {
            try
            {
                if (ucGraph.InvokeRequired)
                {
                    ucGraph.Invoke(new Action(() =>
                    {
                        foreach (var s in dSensors.Values)
                        {
                            if (_s.SensorName == s.SensorName)
                            {
                                ucTableSensors.dUCSensors[s.SensorName].ResetMaxMin();
                                ucTableReadings.dUCSensors[s.SensorName].ResetMaxMin();
                            }
                        }
                    }));
                }
                else
                {
                    foreach (var s in dSensors.Values)
                    {
                        if (_s.SensorName == s.SensorName)
                        {
                            ucTableSensors.dUCSensors[s.SensorName].ResetMaxMin();
                            ucTableReadings.dUCSensors[s.SensorName].ResetMaxMin();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hides the max/min display of the matching sensor in both tables, with the same
        /// marshaling and swallowed failures as ResetMaxMin.
        /// </summary>
        public void HideMaxMin(CSensor _s)
        {
            try
            {
                if (ucGraph.InvokeRequired)
                {
                    ucGraph.Invoke(new Action(() =>
                    {
                        foreach (var s in dSensors.Values)
                        {
                            if (_s.SensorName == s.SensorName)
                            {
                                ucTableSensors.dUCSensors[s.SensorName].HideMaxMin();
                                ucTableReadings.dUCSensors[s.SensorName].HideMaxMin();
                            }
                        }
                    }));
                }
                else
                {
                    foreach (var s in dSensors.Values)
                    {
                        if (_s.SensorName == s.SensorName)
                        {
                            ucTableSensors.dUCSensors[s.SensorName].HideMaxMin();
                            ucTableReadings.dUCSensors[s.SensorName].HideMaxMin();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops the stopwatch and refreshes labels, then clears bRun, waits up to 200 ms for the
        /// loop to notice, and aborts the thread whatever the wait returned. VRunTest's catch
        /// recognises the abort and shows no error for it.
        /// </summary>
        public void StopTests()
        {
            try
            {
                if (stopWatch == null)
                {
                    stopWatch = new System.Diagnostics.Stopwatch();
                }

                stopWatch.Stop();

                ucTableSensors.UpdateLabels();
                ucGraphSelection.UpdateLabels();
                ucVisualisation.UpdateLabels();
                
                try
                {
                    bRun = false;
                    if (t != null)
                    {
                        t.Join(200);
                    }

                    if (t != null)
                    {
                        t.Abort();
                    }
                }
                catch { }
            }
            catch { }
        }

        public void RestartSensor()
        {
            try
            {
                foreach (var s in dSensors.Keys)
                {
                    if (dSensors[s].SensorMinPresValue == double.MaxValue)
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Marks the start time that SetStop and Filter measure from.
        /// </summary>
        public void SetStart()
        {
            this.StartTime = DateTime.Now;
        }

        /// <summary>
        /// Duration is whole seconds, truncated: 90.7 s between start and stop gives 90.
        /// </summary>
        public void SetStop()
        {
            this.StopTime = DateTime.Now;
            this.DurationSeconds = (long)(StopTime - StartTime).TotalSeconds;
        }

        /// <summary>
        /// ucGraph must be attached, because the name is also shown on the graph.
        /// </summary>
        public void SetTestName(string sName, List<string> sComments)
        {
            this.TestName = sName;
            this.TestComments = sComments;
            ucGraph.SetName(sName);
        }

        /// <summary>
        /// The old list is cleared before being replaced, so any holder of the previous list
        /// reference sees it empty. The new list copies the graph's annotations.
        /// </summary>
        public void SetAnnotations()
        {
            if (Annotations != null)
            {
                Annotations.Clear();
            }

            this.Annotations = new List<CAnnotation>();
            foreach (var a in ucGraph.Annotations)
            {
                this.Annotations.Add(new CAnnotation(a.X, a.Y, a.pX, a.pY, a.name, a.comments, a.type));
            }
        }

        /// <summary>
        /// min and max are OLE Automation dates from the chart. Both zero means no range was
        /// selected, and nothing changes.
        /// </summary>
        public void Filter(double min, double max)
        {
            if (min == 0 && max == 0)
            {
                return;
            }

            var c = ucGraph.GetChart();
            DateTime dFirstTime = DateTime.FromOADate(c.ChartAreas[0].AxisX.Minimum);

            var dateInit = DateTime.FromOADate(min);
            var dateEnd = DateTime.FromOADate(max);
            double dMillisecondsDifference = (dateInit - dFirstTime).TotalMilliseconds;

            // An axis starting exactly at midnight is treated as offsets from zero and mapped onto
            // StartTime. Example: axis minimum 00:00:00, min 00:01:30 and max 00:03:00 give a
            // 90000 ms difference, so the window is StartTime+90 s to StartTime+180 s.
            if (dFirstTime.Hour == 0 && dFirstTime.Minute == 0 && dFirstTime.Second == 0)
            {
                dateEnd = StartTime.AddMilliseconds((dateEnd - dateInit).TotalMilliseconds + dMillisecondsDifference);
                dateInit = StartTime.AddMilliseconds(dMillisecondsDifference);
            }

            lock (CSensor._lockerSensor)
            {
                foreach (var s in dSensors.Values)
                {
                    var kvp = s.dPairVal.Where(x => x.Value.dt >= dateInit && x.Value.dt <= dateEnd)
                                .ToDictionary(y => y.Key, y => y.Value);


                    // If any sensor has no reading in the window, the window keeps its length but
                    // is moved to start at StartTime, and the check stops there.
                    if (kvp == null || kvp.Count == 0)
                    {
                        dateEnd = StartTime.AddMilliseconds((dateEnd - dateInit).TotalMilliseconds);
                        dateInit = StartTime;
                        break;
                    }
                }
            }
            // The stored duration becomes the window length, truncated to whole seconds.
            DurationSeconds = (long)(dateEnd - dateInit).TotalSeconds;

            lock (CSensor._lockerSensor)
            {
                foreach (var s in dSensors.Values)
                {
                    // Readings inside the window are kept and renumbered from 0 in enumeration
                    // order. Everything outside it is discarded.
                    var kvp = s.dPairVal.Where(x => x.Value.dt >= dateInit && x.Value.dt <= dateEnd).ToDictionary(y => y.Key, y => y.Value);

                    s.dPairVal.Clear();

                    int nTotal = 0;
                    foreach (var k in kvp)
                    {
                        s.dPairVal[nTotal++] = k.Value;
                    }

                    s.nCountRead = s.dPairVal.Count();
                    // A sensor with no reading left in the window keeps its last read time.
                    s.lastRead = s.dPairVal.Values.Select(x => x.dt).DefaultIfEmpty(s.lastRead).Max();

                    // Setting the last drawn count equal to the new count means the graph's next
                    // AddReadingRange adds none of the kept readings again.
                    s.nLastCountRead = s.nCountRead;
                }
            }

            foreach (var a in Annotations)
            {
                a.X = DateTime.FromOADate(a.X).ToOADate();
                a.pX = DateTime.FromOADate(a.pX).ToOADate();
            }
        }
    }
}
