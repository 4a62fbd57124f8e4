using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class RecordingTests
    {
        [Fact]
        public void ShortRunRecordsScaledReadingsWithIncreasingTimes()
        {
            // Channel 0: PRES10BAR (0..10 bar) held at half range.
            using (new GatewayStandIn("0 15 111 220 1 6 0.5 0.5 60"))
            using (var f = new Form_Dashboard())
            {
                // The polling thread Invokes on the dashboard, which is not shown.
                var handle = f.Handle;
                // Runs a private click handler with a null sender, as the form's buttons would.
                void Click(string name) => typeof(Form_Dashboard).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                // Sets 500 ms scanning with Bluetooth off and an empty detected-device list before
                // the rescan.
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false, ScanningRate = (int)EScaneRate.scan500ms });
                MbProcess.devicesDetected = new List<WDevice>();
                f.RescanSensors(false);
                Click("btnStartTest_Click");
                // About 3 s of message pumping, so the polling thread's Invokes on the dashboard
                // run; at 500 ms per scan, at least three readings are expected.
                for (int i = 0; i < 150; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Click("btnStopTest_Click");

                var logic = (CSensorLogic)typeof(Form_Dashboard).GetField("mSensorLogic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                var pressure = logic.dSensors["Sensor 1"].dPairVal.OrderBy(p => p.Key).Select(p => p.Value).ToList();
                Assert.True(pressure.Count >= 3, "readings: " + pressure.Count);
                // Readings sorted by key must also have strictly rising timestamps.
                for (int i = 1; i < pressure.Count; i++)
                    Assert.True(pressure[i].dt > pressure[i - 1].dt);
                // Every reading must equal (30003 − 2.768) / 60000 × 10 ≈ 5.00004, half of the
                // 0..10 range, to six decimals.
                Assert.All(pressure, p => Assert.Equal(((30003 - 2.768) / 60000.0) * 10, p.Val, 6));
            }
        }

        [Fact]
        public void AGatewayThatStopsAnsweringEndsThePollingWithAMessage()
        {
            using (var gateway = new GatewayStandIn("0 15 111 220 1 6 0.5 0.5 60"))
            using (var f = new Form_Dashboard())
            {
                var handle = f.Handle;
                void Click(string name) => typeof(Form_Dashboard).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                var logic = (CSensorLogic)typeof(Form_Dashboard).GetField("mSensorLogic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false, ScanningRate = (int)EScaneRate.scan500ms });
                MbProcess.devicesDetected = new List<WDevice>();
                f.RescanSensors(false);
                // error.Shown ends the wait as soon as an error box has appeared.
                using (var error = new ErrorBoxWatch())
                {
                    Click("btnStartTest_Click");
                    try
                    {
                        for (int i = 0; i < 300 && !error.Shown; i++)
                        {
                            if (i == 50)
                                gateway.Pause();
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        // Polling must have stopped on its own, and the error must have been
                        // shown.
                        Assert.False(logic.bRun);
                        Assert.True(error.Shown);
                    }
                    finally
                    {
                        Click("btnStopTest_Click");
                    }
                }
            }
        }

        /// <summary>
        /// A sensor with update rate 10 and the given quality, prepared with InitRunTests before
        /// UpdateValues is called.
        /// </summary>
        private static CSensor Sensor(int quality)
        {
            var device = DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0);
            device.UpdateRate = 10;
            device.Quality = quality;
            var s = new CSensor(null, true, true, "Sensor 1", new DeviceWrapper(device), 1, 0, MbProcess.SensorTypeWireless, "1");
            s.InitRunTests();
            return s;
        }

        [Fact]
        public void UpdateValuesAppliesCalibrationTracksExtremesAndSkipsPauses()
        {
            // Default options, because options are static and an earlier test may have changed the
            // display units.
            COptions.SetOptions(new StartUpOtions());
            var s = Sensor(220);
            s.PressCalibrationVal = 0.5;
            // Each expected value is (raw − 2.768) / 60000 × 10 − 0.5: 30002.768 gives 5 − 0.5 =
            // 4.5, 12002.768 gives 1.5, and 48002.768 gives 7.5. The last two also become the
            // minimum and maximum.
            foreach (decimal raw in new[] { 30002.768m, 12002.768m, 48002.768m })
            {
                s.Wrapper.Data = raw;
                s.UpdateValues();
            }
            Assert.Equal(new[] { 4.5, 1.5, 7.5 }, s.dPairVal.OrderBy(p => p.Key).Select(p => System.Math.Round(p.Value.Val, 9)));
            Assert.Equal(7.5, s.SensorMaxPresValue, 9);
            Assert.Equal(1.5, s.SensorMinPresValue, 9);

            // With nPause set, UpdateValues stores nothing; nPause is reset in finally because it
            // is static.
            Form_Dashboard.nPause = 1;
            try { s.UpdateValues(); } finally { Form_Dashboard.nPause = 0; }
            Assert.Equal(3, s.dPairVal.Count);

            // Quality 0 gives a NaN reading and leaves the maximum at 7.5.
            s.Wrapper.WDevice.Quality = 0;
            s.UpdateValues();
            Assert.True(double.IsNaN(s.SensorPresValue));
            Assert.Equal(7.5, s.SensorMaxPresValue, 9);
        }

        [Fact]
        public void AlarmIsAnEnabledLimitCrossedInDisplayUnits()
        {
            // Limits are compared in display units and report nothing until bAlarm enables them.
            // Then 2000 mbar is above the 1500 limit, 0.05 bar (50 mbar) is below 100, and 1 bar
            // (1000 mbar) is between the two.
            COptions.SetOptions(new StartUpOtions { PressureUnits = 2, PressureType = (int)ESensorMode.GAUGE });
            var s = Sensor(220);
            s.SensorPresValue = 2.0; // bar, shown as 2000 mbar
            s.HighPressureAlarm = 1500;
            s.LowPressureAlarm = 100;
            Assert.False(s.NoValueOrInHighLowAlarm);
            s.bAlarm = true;
            Assert.True(s.NoValueOrInHighLowAlarm);
            s.SensorPresValue = 0.05;
            Assert.True(s.NoValueOrInHighLowAlarm);
            s.SensorPresValue = 1.0;
            Assert.False(s.NoValueOrInHighLowAlarm);
        }
    
        [Fact]
        public void AlarmTimerListsEachNewAlarmOnceAndClearsAfterTheReadingIsBack()
        {
            using (var f = new Form_Dashboard())
            {
                // Reads private fields by reflection.
                object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
                var s = Sensor(220);
                // A NaN reading must count as an alarm and show in the table as --.--.
                s.SensorPresValue = double.NaN;
                ((CSensorLogic)Field(f, "mSensorLogic")).dSensors[s.SensorName] = s;
                var grid = (DataGridView)Field(Field(f, "ucTableAlarms"), "grid");
                var tick = typeof(Form_Dashboard).GetMethod("timerAlarm_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                // nRun is set as it is during a run, and it is reset in finally together with the
                // alarm statics.
                Form_Dashboard.nRun = 1;
                try
                {
                    tick.Invoke(f, new object[] { null, EventArgs.Empty });
                    // A second tick on the same alarm must not add a row.
                    tick.Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("--.--", grid.Rows[0].Cells[2].Value);
                    Assert.True(Form_Dashboard.InAlarm);
                    Assert.NotNull(Form_Dashboard.dtFirstAlarm);

                    s.SensorPresValue = 5.0;
                    // Once the reading is back, seven more ticks still leave the alarm on and the
                    // eighth clears it; the table keeps its one row.
                    for (int i = 0; i < 7; i++)
                        tick.Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.True(Form_Dashboard.InAlarm);
                    tick.Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.False(Form_Dashboard.InAlarm);
                    Assert.Equal(1, grid.Rows.Count);
                }
                finally
                {
                    Form_Dashboard.nRun = 0;
                    Form_Dashboard.InAlarm = false;
                    Form_Dashboard.bFirstAlarm = false;
                    Form_Dashboard.dtFirstAlarm = null;
                }
            }
        }
    }
}
