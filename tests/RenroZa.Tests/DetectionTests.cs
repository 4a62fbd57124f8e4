using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class DetectionTests
    {
        [Fact]
        public void DetectSensorsFindsTheChannelsOfEveryGatewayWithSerialsAndTypes()
        {
            // Two gateways: channels 0 and 5 on Link and channel 3 on SecondLink, so Sensor 1,
            // Sensor 6 and Sensor 4 come from two ports.
            using (new GatewayStandIn("0 15 100234 220 2 6 0.2 0.8 60", "5 12 70000 150 3 7 0.3 0.6 120"))
            using (new GatewayStandIn(GatewayStandIn.SecondLink, new[] { "3 15 100777 220 2 6 0.2 0.8 60" }))
            {
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                MbProcess.devicesDetected = new List<WDevice>();
                var logic = new CSensorLogic(null);

                logic.DetectSensors(false);

                // Keys are sorted before comparing, because a Dictionary's enumeration order is
                // not part of its contract.
                Assert.Equal(new[] { "Sensor 1", "Sensor 4", "Sensor 6" }, logic.dSensors.Keys.OrderBy(k => k));
                Assert.Equal(new object[] { "100777", GatewayStandIn.SecondLink }, new object[] { logic.dSensors["Sensor 4"].SensorSerialCode, logic.dSensors["Sensor 4"].mDevice.sPort });
                var pressure = logic.dSensors["Sensor 1"];
                Assert.Equal("100234", pressure.SensorSerialCode);
                Assert.Equal((int)EWC.PRES10BAR, pressure.mDevice.Type);
                // Default new names pair a letter with the sensor number: p1 for the pressure
                // sensor on channel 0, and T6 for the temperature sensor on channel 5.
                Assert.Equal("p1", pressure.SensorNewName);
                Assert.Equal("bar", pressure.Wrapper.Units);
                var temperature = logic.dSensors["Sensor 6"];
                Assert.Equal("70000", temperature.SensorSerialCode);
                Assert.Equal((int)EWC.TEMP, temperature.mDevice.Type);
                Assert.Equal("T6", temperature.SensorNewName);
                Assert.Equal(GatewayStandIn.Link, temperature.mDevice.sPort);
            }
        }
    }

    public class RescanTests
    {
        [Fact]
        public void RescanKeepsEachSensorsTickWhenTheSensorsSwapChannels()
        {
            using (var f = new Form_Dashboard())
            {
                // Reading Handle creates the form's window handle without showing the form.
                var handle = f.Handle;
                var logic = (CSensorLogic)typeof(Form_Dashboard).GetField("mSensorLogic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                void Rescan(params string[] channels)
                {
                    using (new GatewayStandIn(channels))
                    {
                        MbProcess.devicesDetected = new List<WDevice>();
                        f.RescanSensors(false);
                    }
                }
                Rescan("0 15 300001 220 2 6 0.2 0.8 60", "1 15 300002 220 2 6 0.2 0.8 60");
                // At this point Sensor 1 is channel 0 with serial 300001, and its tick is cleared.
                logic.dSensors["Sensor 1"].Enabled = false;

                // The unticked sensor 300001 is now on channel 3, and 300002 on channel 0.
                Rescan("3 15 300001 220 2 6 0.2 0.8 60", "0 15 300002 220 2 6 0.2 0.8 60");

                // After the swap, Sensor 1 (channel 0) holds 300002 and is ticked, while Sensor 4
                // (channel 3) holds 300001 and stays unticked, so the tick follows the serial, not
                // the channel.
                Assert.Equal("300002", logic.dSensors["Sensor 1"].SensorSerialCode);
                Assert.True(logic.dSensors["Sensor 1"].Enabled);
                Assert.False(logic.dSensors["Sensor 4"].Enabled);
            }
        }
    }

    public class BluetoothDetectionTests
    {
        [Fact]
        public void DetectSensorsKeepsTheKnownBluetoothNamesWithTheirUnitAndRange()
        {
            // Bles.xml beside the executable is deleted in finally, along with the simulation
            // file.
            string sim = Path.GetTempFileName(), bles = Path.Combine(Application.StartupPath, "Bles.xml");
            // The first line's -15 and 150 come back below as the sensor's pressure range, with
            // psi units.
            File.WriteAllLines(sim, new[] { "DPG-2000 AA:01 1 2 -15 150 10 20 60", "MD-S100 AA:02 3 2 0 10 1 2 60" });
            Environment.SetEnvironmentVariable("RENROZA_BLE_SIM", sim);
            COptions.SetOptions(new StartUpOtions { bUseWireless = false });
            // answered makes the timer click OK only once. dialogApartment keeps the apartment of
            // the thread that runs the dialog.
            bool answered = false;
            var dialogApartment = System.Threading.ApartmentState.Unknown;
            // The selection dialog, shown on a thread of its own, is answered with OK.
            using (new System.Threading.Timer(_ =>
            {
                // A System.Threading.Timer calls back on a thread-pool thread every 100 ms after a
                // 100 ms delay, so the click is passed through BeginInvoke to run on the form's
                // own thread.
                var f = Application.OpenForms.OfType<FormBLESelection>().FirstOrDefault(x => x.Visible);
                if (f == null || answered) return;
                answered = true;
                f.BeginInvoke(new Action(() =>
                {
                    dialogApartment = System.Threading.Thread.CurrentThread.GetApartmentState();
                    ((Button)f.AcceptButton).PerformClick();
                }));
            }, null, 100, 100))
            {
                try
                {
                    var logic = new CSensorLogic(null);
                    logic.DetectSensors(false);

                    // Single() requires that just one of the two simulated devices ends up in
                    // dSensors.
                    var s = logic.dSensors.Values.Single();
                    Assert.Equal(new object[] { "Sensor 1001", "AA:01", "DPG-20001001", "psi", -15.0, 150.0 },
                        new object[] { s.SensorName, s.SensorSerialCode, s.SensorNewName, s.Wrapper.Units, s.PRange.Min, s.PRange.Max });
                    // dialogApartment stays Unknown if the callback never ran, so this assert also
                    // fails when OK was never clicked.
                    Assert.Equal(System.Threading.ApartmentState.STA, dialogApartment);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("RENROZA_BLE_SIM", null);
                    // The BLE caches are static, so they are emptied and the options reset to a
                    // new StartUpOtions before later tests run.
                    BLEHelper._cachedBleDevices = new List<BLEDevice>();
                    BLEHelper._anyTimeDiscovered.Clear();
                    File.Delete(sim);
                    File.Delete(bles);
                    COptions.SetOptions(new StartUpOtions());
                }
            }
        }
    }

    public class DeviceRulesTests
    {
        [Fact]
        public void PsiTypeIsShownInPsiWhateverThePressureUnitOfTheOptions()
        {
            // Shown in bar, a psi reading would keep its number under the wrong unit.
            COptions.SetOptions(new StartUpOtions { PressureUnits = 0, PressureType = (int)ESensorMode.GAUGE });
            WDevice d = DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES15Bar1_5, 3);

            Assert.Equal((int)EToPMagUnits.psi_g, d.MagTypeTo);
            Assert.Equal("psi", d.Units);
            // Converting with the device's own from and to units leaves 42.5 unchanged, so a psi
            // reading keeps its number.
            Assert.Equal(42.5, ConversionUnits.Convert((EFromMagUnits)d.MagTypeFrom, (EToPMagUnits)d.MagTypeTo, 42.5));
        }

        [Fact]
        public void StateChecksRateThenStalenessThenQuality()
        {
            COptions.bTest = false;
            // UpdateRate 0 gives OFFLINE even at Age 100. With UpdateRate 10, Age 30 still reaches
            // the quality check, but Age 31 gives NOK despite Quality 250, and Quality 0 gives NOK
            // too.
            Assert.Equal((int)STATE.OFFLINE, new WDevice { UpdateRate = 0, Quality = 0, Age = 100 }.State);
            Assert.Equal((int)STATE.NOK, new WDevice { UpdateRate = 10, Quality = 250, Age = 31 }.State);
            Assert.Equal((int)STATE.NOK, new WDevice { UpdateRate = 10, Quality = 0, Age = 1 }.State);
            // Quality 99 gives SQNOK, 199 gives SQG and 200 gives SQO, so SQO begins at 200.
            Assert.Equal((int)STATE.SQNOK, new WDevice { UpdateRate = 10, Quality = 99, Age = 30 }.State);
            Assert.Equal((int)STATE.SQG, new WDevice { UpdateRate = 10, Quality = 199, Age = 1 }.State);
            Assert.Equal((int)STATE.SQO, new WDevice { UpdateRate = 10, Quality = 200, Age = 1 }.State);
        }
    }
}
