/*
 * Shows the dashboard against a GatewayStandIn with one channel. It checks that Sensor 1 reaches
 * the sensor logic, the graph's series and the graph selection, and that the controls panel and
 * the selection are visible. Private fields are read by reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// GetField gives null for a name that is not a private instance field, so a misspelt name
        /// fails here with a NullReferenceException.
        /// </summary>
        private static T Field<T>(Form_Dashboard f, string name) =>
            (T)typeof(Form_Dashboard).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        [Fact]
        public void StartFindsTheGatewaySensorsAndShowsThemOnTheGraphAndInTheSelection()
        {
            using (new GatewayStandIn("0 15 100234 220 2 6 0.2 0.8 60"))
            using (var f = new Form_Dashboard())
            {
                // After the form, which loads the saved options.
                COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
                // The device list is static, so it is replaced with an empty one before the form
                // is shown.
                MbProcess.devicesDetected = new List<WDevice>();
                f.Show();

                var logic = Field<CSensorLogic>(f, "mSensorLogic");
                Assert.Equal(new[] { "Sensor 1" }, logic.dSensors.Keys);
                Assert.True(Field<Panel>(f, "pnlControlsDashBoard").Visible);
                Assert.True(logic.ucGraph.dSeries.ContainsKey("Sensor 1"));
                Assert.True(logic.ucGraphSelection.Visible);
                Assert.True(logic.ucGraphSelection.dUCSensors.ContainsKey("Sensor 1"));
            }
        }
    }
}
