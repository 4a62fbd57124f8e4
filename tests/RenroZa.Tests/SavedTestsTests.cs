/*
 * Writes recorded tests to the Tests folder under the application start-up path, then checks them
 * in two ways: through the dashboard's private load handler, reached by reflection, and through
 * the listing query with its date and comment filters. Recorded builds a two-sensor recording in
 * memory, and SerializeN saves it, so each test writes its own files first. The load test also
 * checks two more things. A damaged file must show an error and close the wait message. Starting a
 * test after a load must bring back the live sensors as they were before the load.
 */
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
    public class SavedTestsTests : IDisposable
    {
        private static readonly string TestsDir = Path.Combine(Application.StartupPath, "Tests");

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards, so calling
        /// Dispose here as well makes every test start and end without a Tests folder left by an
        /// earlier run.
        /// </summary>
        public SavedTestsTests() => Dispose();

        public void Dispose()
        {
            if (Directory.Exists(TestsDir))
                Directory.Delete(TestsDir, true);
        }

        /// <summary>
        /// A finished recording of two wireless sensors, 10 readings one second apart.
        /// </summary>
        private static CSensorLogic Recorded(string name, List<string> comments, DateTime start)
        {
            var logic = new CSensorLogic(null);
            foreach (int n in new[] { 1, 2 })
            {
                var s = new CSensor(logic, true, true, "Sensor " + n, new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, n - 1)),
                    n, 0, MbProcess.SensorTypeWireless, "50" + n);
                // Sensor n gets the value n*10 + i*0.25 at start+i seconds. For Sensor 2, reading
                // 4 is 20 + 1.0 = 21.0 at start+4 s, which the load test checks.
                for (int i = 0; i < 10; i++)
                    s.dPairVal[i] = new CPairVal(start.AddSeconds(i), n * 10 + i * 0.25);
                logic.dSensors[s.SensorName] = s;
            }
            logic.StartTime = start;
            // Ten readings at 0 to 9 seconds give a stop time 9 s after the start, so the duration
            // is 9.
            logic.StopTime = start.AddSeconds(9);
            logic.DurationSeconds = 9;
            logic.TestName = name;
            logic.TestComments = comments;
            // The single annotation sits at start+3 s and is passed as an OLE Automation date.
            logic.Annotations = new List<CAnnotation> { new CAnnotation(start.AddSeconds(3).ToOADate(), 1, 0, 0, "valve", new List<string> { "opened" }, 0) };
            return logic;
        }

        [Fact]
        public void SavedTestLoadsWithItsReadingsUnitsAndAnnotations()
        {
            var start = new DateTime(2026, 12, 1, 10, 0, 0);
            // Saves the recording so the dashboard has a file to load. The load path below expects
            // it under a folder named for the start date, 20261201, and then one named for the
            // test.
            Assert.NotNull(Recorded("run-a", new List<string> { "first" }, start).SerializeN());

            using (new GatewayStandIn("0 15 100234 220 2 6 0.2 0.8 60", "1 12 100567 150 3 7 0.3 0.6 120"))
            using (var f = new Form_Dashboard())
            {
                // The polling thread Invokes on the dashboard, which is not shown.
                var handle = f.Handle;
                // Runs a private event handler with a null sender, the same way a control event
                // would call it.
                void Call(string name, EventArgs e) => typeof(Form_Dashboard).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, e });
                // The field is read again after every step rather than kept in a variable, because
                // each check is about what the dashboard holds at that moment.
                CSensorLogic Logic() => (CSensorLogic)typeof(Form_Dashboard).GetField("mSensorLogic", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                try
                {
                    COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                    MbProcess.devicesDetected = new List<WDevice>();
                    // With Bluetooth off and an empty device list, detection builds the live
                    // sensors from the two gateway lines, including the Sensor 1 that is
                    // recoloured below.
                    f.RescanSensors(false);
                    // The user recolours the live sensor and unticks it before loading a test.
                    Logic().dSensors["Sensor 1"].mColor = System.Drawing.Color.Red;
                    Logic().dSensors["Sensor 1"].Enabled = false;

                    // As the Test Files view's Load button raises it; the second load must keep the live backup.
                    for (int i = 0; i < 2; i++)
                        Call("c_LoadTest", new LoadTestEventArgs { file = Path.Combine(TestsDir, "20261201", "run-a", "test.dat") });
                    var loaded = Logic();

                    Assert.Equal("run-a", loaded.TestName);
                    Assert.Equal(new[] { "Sensor 1", "Sensor 2" }, loaded.dSensors.Keys.OrderBy(k => k));
                    var readings = loaded.dSensors["Sensor 2"].dPairVal.OrderBy(p => p.Key).Select(p => p.Value).ToList();
                    Assert.Equal(10, readings.Count);
                    Assert.Equal(start.AddSeconds(4), readings[4].dt);
                    // 21.0 = 2*10 + 4*0.25, the value Recorded gave Sensor 2's fifth reading.
                    Assert.Equal(21.0, readings[4].Val);
                    Assert.Equal("bar", loaded.dSensors["Sensor 2"].SensorUnits);
                    Assert.Equal("valve", loaded.Annotations.Single().name);

                    // A damaged file: the wait message closes and the error is shown.
                    string bad = Path.Combine(TestsDir, "20261201", "run-a", "damaged.dat");
                    File.WriteAllText(bad, "not a test");
                    using (var error = new ErrorBoxWatch())
                    {
                        Call("c_LoadTest", new LoadTestEventArgs { file = bad });
                        Assert.True(error.Shown);
                    }
                    // No MessageI form may stay visible after the failure, so the wait message
                    // must also close on the error path.
                    Assert.DoesNotContain(Application.OpenForms.OfType<MessageI>(), m => m.Visible);

                    // Start goes back to the live sensor as it was when the test was loaded.
                    Call("btnStartTest_Click", EventArgs.Empty);
                    Call("btnStopTest_Click", EventArgs.Empty);
                    // Colours are compared by ARGB because Color equality also compares the name,
                    // and a restored colour can be an unnamed one with the same value.
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), Logic().dSensors["Sensor 1"].mColor.ToArgb());
                    Assert.False(Logic().dSensors["Sensor 1"].Enabled);
                }
                finally
                {
                    // These static flags outlive the form. They are cleared even when an assertion
                    // fails, so the next test does not start with a test loaded.
                    Form_Dashboard.TestLoaded = Form_Dashboard.UsingTest = false;
                }
            }
        }

        [Fact]
        public void SavedTestsAreListedNewestFirstAndFilteredByDateAndComment()
        {
            Recorded("run-a", new List<string> { "first" }, new DateTime(2026, 12, 1, 10, 0, 0)).SerializeN();
            Recorded("run-b", new List<string> { "Second", "try" }, new DateTime(2026, 12, 3, 9, 0, 0)).SerializeN();

            // With both filter flags false, the dates and text are expected to be ignored. All
            // tests come back newest first: run-b (3 December) before run-a (1 December).
            var all = ObjectSerialize.LoadTestsDetailsByDate(false, false, DateTime.MinValue, DateTime.MinValue, "");
            Assert.Equal(new[] { "run-b", "run-a" }, all.Select(t => t.TestName));
            // The comment filter is expected to ignore case, so "second" matches run-b's "Second".
            var byComment = ObjectSerialize.LoadTestsDetailsByDate(false, true, DateTime.MinValue, DateTime.MinValue, "second");
            Assert.Equal("run-b", byComment.Single().TestName);
            // The range 1 to 2 December takes only run-a, because run-b on 3 December falls
            // outside it.
            var byDate = ObjectSerialize.LoadTestsDetailsByDate(true, false, new DateTime(2026, 12, 1), new DateTime(2026, 12, 2), "");
            Assert.Equal("run-a", byDate.Single().TestName);
        }
    }
}
