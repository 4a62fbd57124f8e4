/*
 * Drives the Test Setup page (UCOptions) inside a real, shown form and checks where saved options
 * end up. The checks cover the static COptions values, StartUp.xml under the start-up path, and
 * already-built sensors whose units change. Another test saves per-sensor settings with
 * FormSensorSettings.Apply, clears the in-memory config and device list, and checks that a fresh
 * detection applies those settings again. Each test resets the static state it touched in a
 * finally block, because COptions, MbProcess.devicesDetected and Form_Dashboard.SensorConfig are
 * static and so outlive a single test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OptionsSavedOnTheSetupPageReachCOptionsAndStartUpXml()
        {
            // Options the page does not show keep their values.
            COptions.SetOptions(new StartUpOtions { FilterN = 7, TemperatureFormats = 3 });
            try
            {
                SaveOnPage(null, page =>
                {
                    Field<ComboBox>(page, "Pressure").SelectedIndex = 1;
                    Field<ComboBox>(page, "Pressure format").SelectedIndex = 1;
                    Field<ComboBox>(page, "Scan rate").SelectedIndex = 2;
                    Field<TextBox>(page, "High alarm").Text = "7.5";
                    Field<CheckBox>(page, "Use Bluetooth LE sensors").Checked = false;
                });

                // Index 1 of the pressure list is expected to give psi, index 1 of the format list
                // two decimals, and index 2 of the scan rate 1000 ms.
                Assert.Equal("psi", COptions.PressureUnits);
                Assert.Equal("0.00", COptions.GetPressureFormat());
                Assert.Equal(1000.0, COptions.PressureIntervalToMs);
                Assert.Equal(7.5, COptions.HighPressureAlarm);
                Assert.False(COptions.bUseBluetooth);
                // Load reads StartUp.xml back, so the saved file must hold the indices chosen on
                // the page. It must also keep FilterN 7 and TemperatureFormats 3, which the page
                // never touched.
                var saved = COptions.Load();
                Assert.Equal(new object[] { 1, 1, 2, 7.5, false, 7, 3 },
                    new object[] { saved.PressureUnits, saved.PressureFormats, saved.ScanningRate, saved.HighPressureAlarm, saved.bUseBluetooth, saved.FilterN, saved.TemperatureFormats });
            }
            finally
            {
                // Removes the written file and resets COptions, so later tests start from the
                // defaults.
                File.Delete(Path.Combine(Application.StartupPath, "StartUp.xml"));
                COptions.SetOptions(new StartUpOtions());
            }
        }

        [Fact]
        public void SavedSensorSettingsAreAppliedWhenTheSensorIsDetectedAgain()
        {
            string preconf = Path.Combine(Application.StartupPath, "Preconf");
            // The lines that begin with 0 and 5 are expected to become Sensor 1 and Sensor 6.
            using (new GatewayStandIn("0 15 100234 220 2 6 0.2 0.8 60", "5 12 70000 150 3 7 0.3 0.6 120"))
            {
                try
                {
                    COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                    MbProcess.devicesDetected = new List<WDevice>();
                    // A fresh config, so that only what Apply saves can show up in the second
                    // detection.
                    Form_Dashboard.SensorConfig = new CSensorConfig();
                    var before = new CSensorLogic(null);
                    before.DetectSensors(false);
                    // Renames Sensor 1 to Boiler, disables it, turns its alarm on and sets its
                    // high and low alarms to 2.5 and -1.0. The assertion below checks the same
                    // values in the same order.
                    FormSensorSettings.Apply(before.dSensors["Sensor 1"], "Boiler", false, true, 2.5, -1.0);

                    // As after a restart: nothing in memory, the gateway is scanned again.
                    Form_Dashboard.SensorConfig = new CSensorConfig();
                    MbProcess.devicesDetected = new List<WDevice>();
                    var logic = new CSensorLogic(null);
                    // Config and device list are both new at this point, so any of Boiler's
                    // settings found now can only come from what Apply stored outside memory.
                    logic.DetectSensors(false);

                    var s = logic.dSensors["Sensor 1"];
                    Assert.Equal(new object[] { "Boiler", false, true, 2.5, -1.0 },
                        new object[] { s.SensorNewName, s.Enabled, s.bAlarm, s.HighPressureAlarm, s.LowPressureAlarm });
                    // Sensor 6 stays enabled, which shows the saved settings reach only the sensor
                    // they were saved for.
                    Assert.True(logic.dSensors["Sensor 6"].Enabled);
                }
                finally
                {
                    Form_Dashboard.SensorConfig = new CSensorConfig();
                    MbProcess.devicesDetected = new List<WDevice>();
                    // Deletes the Preconf folder under the start-up path, so a later test's
                    // detection finds no files left by this one.
                    if (Directory.Exists(preconf))
                        Directory.Delete(preconf, true);
                }
            }
        }

        [Fact]
        public void AfterAUnitsChangeWirelessSensorsConvertToTheNewUnitsAndBleSensorsKeepTheirOwn()
        {
            using (new GatewayStandIn("0 15 100234 220 2 6 0.2 0.8 60"))
            {
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                // The gateway's devices are detected (and cached) in bar, before the change.
                MbProcess.devicesDetected = new List<WDevice>();
                new CSensorLogic(null).DetectSensors(false);
                var logic = new CSensorLogic(null);
                // The wireless sensor uses the same serial, 100234, as the gateway line.
                var wireless = new CSensor(logic, true, true, "Sensor 1", new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, 0)),
                    1, 0, MbProcess.SensorTypeWireless, "100234");
                // The BLE device reports in bar itself, with its own from and to unit types.
                var ble = new CSensor(logic, true, true, "Sensor 1001", new DeviceWrapper(new BLEDevice
                {
                    Id = "BLE1", Name = "DPG1", MagTypeFrom = (int)BleUnit.Bar, Units = "bar", MagTypeTo = (int)BLEHelper.ToDefaultMapTypeTo(BleUnit.Bar), MaxVal = 1000, Dot = 2
                }), 1001, 0, MbProcess.SensorTypeBLE, "BLE1");
                logic.dSensors[wireless.SensorName] = wireless;
                logic.dSensors[ble.SensorName] = ble;
                try
                {
                    SaveOnPage(logic, page =>
                    {
                        Field<ComboBox>(page, "Pressure").SelectedIndex = 1;
                        Field<ComboBox>(page, "Pressure reference").SelectedIndex = 1;
                    });

                    // After the switch to psi, the wireless sensor converts from bar: 1.0 bar is
                    // about 14.5038 psi, checked to four decimals.
                    Assert.Equal("psi", wireless.SensorUnits);
                    Assert.Equal(14.5038, wireless.ConvertUnits(1.0), 4);
                    // The BLE sensor keeps bar, and ConvertUnits returns 2.0 unchanged.
                    Assert.Equal("bar", ble.Wrapper.Units);
                    Assert.Equal(2.0, ble.ConvertUnits(2.0), 9);
                    // Start detects again: the live sensors take the new unit, not the cached one.
                    var live = new CSensorLogic(null);
                    live.DetectSensors(false);
                    Assert.Equal("psi", live.dSensors["Sensor 1"].SensorUnits);
                }
                finally
                {
                    MbProcess.devicesDetected = new List<WDevice>();
                    File.Delete(Path.Combine(Application.StartupPath, "StartUp.xml"));
                    COptions.SetOptions(new StartUpOtions());
                }
            }
        }

        // Edits the shown Test Setup page and leaves it the way the dashboard does (SetNSelected).
        private static void SaveOnPage(CSensorLogic logic, Action<UCOptions> edit)
        {
            // The form is sized and shown so the page is laid out as on screen before the edits
            // run.
            using (var form = new Form { ClientSize = new System.Drawing.Size(900, 700) })
            {
                var page = new UCOptions { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                // A null logic is accepted, as in the first test, when there are no sensors whose
                // units need converting.
                page.SetSensorLogic(logic);
                edit(page);
                // OptionsChanged must become true from the edits and go back to false after
                // saving. An edit the page does not notice, or a save that leaves the page
                // changed, fails here.
                Assert.True(page.OptionsChanged());
                page.SaveOptionsChanges();
                Assert.False(page.OptionsChanged());
            }
        }

        // The page's field beside the label text (or the check box of that text).
        private static T Field<T>(Control root, string label) where T : Control
        {
            var all = new List<Control>();
            // Collects every nested control depth-first, each parent before its children, in
            // Controls order.
            void Walk(Control c) { foreach (Control k in c.Controls) { all.Add(k); Walk(k); } }
            Walk(root);
            // A check box carries its label in its own Text, so it is matched directly.
            var check = all.OfType<T>().FirstOrDefault(c => c is CheckBox && c.Text == label);
            if (check != null) return check;
            int i = all.FindIndex(c => c is Label && c.Text == label);
            // Otherwise the field is taken to be the control right after the label in walk order,
            // so the page must add each field just after its label. A control of another type
            // there makes the cast throw InvalidCastException.
            return (T)all[i + 1];
        }
    }
}
