using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RenroZa.Tests
{
    public class DashboardTests
    {
        private static T Field<T>(Form_Dashboard f, string name) =>
            (T)typeof(Form_Dashboard).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);

        // The form is not shown (showing it starts the sensor search), so Visible of its panels
        // reads false; the panel's own visibility is Mono's is_visible.
        private static bool OwnVisible(Control c) =>
            (bool)typeof(Control).GetField("is_visible", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);

        [Fact]
        public void SetSelectedShowsTheViewOfEachNumberAndHidesTheOthers()
        {
            using (var f = new Form_Dashboard())
            {
                var views = new[]
                {
                    (Utils.nSelectedDashBoard, "pnlControlsDashBoard"), (Utils.nSelectedReadings, "pnlTableReadings"),
                    (Utils.nSelectedTesting, "pnlTestControls"), (Utils.nSelectedTests, "pnlTableTests"),
                    (Utils.nSelectedConnectedSensors, "pnlSensorsTable"), (Utils.nSelectedPlantView, "pnlPlantView"),
                    (Utils.nSelectedAlarms, "pnlTableAlarms"),
                };
                var setSelected = typeof(Form_Dashboard).GetMethod("SetSelected", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (var (n, shown) in views)
                {
                    Utils.nSelected = n;
                    setSelected.Invoke(f, null);
                    foreach (var (_, panel) in views)
                    {
                        bool expected = panel == shown || (n == Utils.nSelectedTesting && panel == "pnlControlsDashBoard");
                        Assert.True(expected == OwnVisible(Field<Panel>(f, panel)), "view " + n + ": " + panel);
                    }
                }
            }
        }
    }
}
