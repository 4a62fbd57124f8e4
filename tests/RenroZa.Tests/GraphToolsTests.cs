/*
 * Builds a real dashboard around two in-memory pressure sensors and drives its chart the way a
 * user would. Mouse events go straight to the chart's protected On… handlers by reflection. Modal
 * dialogs those handlers open are answered by timers that poll Application.OpenForms while
 * ShowDialog pumps messages. At and Px turn data values into screen points, so assertions are
 * written in seconds and sensor values rather than pixels. Dashboard statics set in the
 * constructor are put back in Dispose, so the next test starts in Normal mode with no test loaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MbComm;
using Xunit;

namespace RenroZa.Tests
{
    /// <summary>
    /// The graph tools on a dashboard holding a loaded two-sensor test; the dialogs they open are
    /// answered from a timer while the program waits in ShowDialog.
    /// </summary>
    public class GraphToolsTests : IDisposable
    {
        /// <summary>
        /// Every reading's time and every asserted note timestamp is an offset in seconds from this
        /// instant; the chart's X axis holds these as OLE Automation dates.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 12, 1, 10, 0, 0);
        /// <summary>
        /// Field initializers run before the constructor body, so the dashboard already exists
        /// before the options and static modes below are set.
        /// </summary>
        private readonly Form_Dashboard dash = new Form_Dashboard();
        private readonly CSensorLogic logic;
        private readonly UCGraph graph;
        private readonly Chart chart;

        /// <summary>
        /// Reads an instance field by name, public or not; with a wrong name GetField returns null
        /// and the call fails with a NullReferenceException.
        /// </summary>
        private static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Only non-public instance methods are found, which covers the protected On… mouse
        /// handlers and the private click handlers; a public method of that name is not matched.
        /// </summary>
        private static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);

        /// <summary>
        /// Two wireless pressure sensors, 60 readings a second apart: Sensor 1 rises 2 to 7.9,
        /// Sensor 2 stays at 1; joined to the dashboard's controls and drawn as c_LoadTest does.
        /// </summary>
        public GraphToolsTests()
        {
            // Static state the sensors and graph read while drawing: Bluetooth off, single-area
            // Normal mode, and a test marked as loaded from Start; Dispose resets the modes and
            // TestLoaded.
            COptions.SetOptions(new StartUpOtions { bUseBluetooth = false });
            Form_Dashboard.Work_Mode = Form_Dashboard.WorkMode.Normal;
            Form_Dashboard.CalculationChannelMode = Form_Dashboard.UsingTest = UCGraph.MultiAreaOne = false;
            Form_Dashboard.TestLoaded = true;
            Form_Dashboard.dtStartTest = Start;
            // The sensors go into the dashboard's own logic object, so its graph, tables and
            // selection form all see them.
            logic = Get<CSensorLogic>(dash, "mSensorLogic");
            foreach (int n in new[] { 1, 2 })
            {
                var s = new CSensor(logic, true, true, "Sensor " + n, new DeviceWrapper(DeviceType.GetDeviceSpanZeroLabel((byte)EWC.PRES10BAR, n - 1)),
                    n, 0, MbProcess.SensorTypeWireless, "50" + n);
                // Sensor 1 reads 2 + 0.1·i at i seconds, so 10 s is 3, 20 s is 4 and 40 s is 6,
                // the values the note tests click on; Sensor 2 is flat at 1.
                for (int i = 0; i < 60; i++)
                    s.dPairVal[i] = new CPairVal(Start.AddSeconds(i), n == 1 ? 2 + i * 0.1 : 1);
                // Keyed by SensorName, the same name the tests use to look up both dSensors and
                // graph.dSeries.
                logic.dSensors[s.SensorName] = s;
            }
            graph = Get<UCGraph>(dash, "ucGraph1");
            // Undocked with a fixed 900×600 size, the chart has a real plot area, so the
            // pixel-to-value conversions in Px give usable numbers.
            graph.Dock = DockStyle.None;
            graph.Size = new Size(900, 600);
            logic.AssociateSensorsUC(Get<FormGraphSelection>(dash, "fGraphSelection"), Get<UCTableSensors>(dash, "ucTableSensors1"), graph,
                Get<UCTableReadings>(dash, "ucTableReadings1"), Get<UCTableAlarms>(dash, "ucTableAlarms"), Get<UCVisualisation>(dash, "ucVisualisation"));
            // Drawing with an empty note list fills each series with its 60 readings; the chart is
            // fetched only after this.
            graph.LoadTests(new List<CAnnotation>());
            chart = graph.GetChart();
        }

        public void Dispose()
        {
            // Statics outlive this instance; putting them back stops one test's mode, loaded flag
            // or remembered Y range from changing the next test.
            Form_Dashboard.TestLoaded = false;
            Form_Dashboard.CalculationChannelMode = false;
            Form_Dashboard.Work_Mode = Form_Dashboard.WorkMode.Normal;
            Form_Dashboard.LastYMax = Form_Dashboard.LastYMin = double.NaN;
            dash.Dispose();
        }

        private ChartArea Area => chart.ChartAreas[0];
        // A reading as drawn, in display units, and as the notes print it.
        private double Shown(string sensor, double raw) => logic.dSensors[sensor].ConvertUnits(raw);
        /// <summary>
        /// The text a note prints for a reading: the display-unit value with two decimals, for
        /// example 4 printed as "4.00" when the display unit is bar.
        /// </summary>
        private string N2(string sensor, double raw) => string.Format("{0:N2}", Shown(sensor, raw));
        /// <summary>
        /// Maps seconds after Start and a Y value to a pixel in the given area, defaulting to the
        /// first; X goes through ToOADate because the time axis is scaled in days.
        /// </summary>
        private Point At(double secs, double y, ChartArea ca = null) =>
            new Point((int)Px((ca ?? Area).AxisX, Start.AddSeconds(secs).ToOADate()), (int)Px((ca ?? Area).AxisY, y));
        // The pixel of an axis value, from two pixels' values as the program reads them.
        private static double Px(Axis a, double v)
        {
            // Samples the axis at pixels 0 and 1000 and inverts that linear map: with v0 = 0 and
            // v1 = 10, value 4 lands at pixel 400. A Y axis that falls as pixels grow just gives
            // v1 < v0, which the same formula handles.
            double v0 = a.PixelPositionToValue(0), v1 = a.PixelPositionToValue(1000);
            return (v - v0) / (v1 - v0) * 1000;
        }

        /// <summary>
        /// Raises the named protected handler directly with the given button, click count and
        /// position and a wheel delta of 0, so the chart need not be shown.
        /// </summary>
        private void Mouse(string what, Point p, MouseButtons b = MouseButtons.Left, int clicks = 1) =>
            Call(chart, "On" + what, new MouseEventArgs(b, clicks, p.X, p.Y, 0));

        /// <summary>
        /// Down, click, up: the order WinForms raises them for a single click.
        /// </summary>
        private void Click(Point p)
        {
            Mouse("MouseDown", p);
            Mouse("MouseClick", p);
            Mouse("MouseUp", p);
        }

        private void Drag(Point from, Point to)
        {
            // A move to the halfway point and one to the end come before the release, so drag
            // handlers see motion before MouseUp.
            Mouse("MouseDown", from);
            Mouse("MouseMove", new Point((from.X + to.X) / 2, (from.Y + to.Y) / 2));
            Mouse("MouseMove", to);
            Mouse("MouseUp", to);
        }

        /// <summary>
        /// Answers the next dialog of type T once it is shown; answer returns false to wait for a
        /// later tick (a nested dialog it opened).
        /// </summary>
        private static Timer Answer<T>(Func<T, bool> answer) where T : Form
        {
            // A 50 ms WinForms timer keeps ticking while the program sits in ShowDialog, because
            // the modal loop pumps this same thread's messages.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The last visible form of type T is taken as the newest; until one is shown, the
                // tick does nothing and the timer keeps running.
                var f = Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer is stopped before answer runs, so a nested dialog that answer opens
                // cannot re-enter this tick; if answer returns false, the timer restarts to find
                // the form again later.
                t.Stop();
                if (answer(f)) t.Dispose();
                else t.Start();
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// Returns the first button with exactly this text; if there is none, First throws
        /// InvalidOperationException.
        /// </summary>
        private static Button Button(Form f, string text) => f.Controls.OfType<Button>().First(b => b.Text == text);

        [Fact]
        public void UntickingASensorHidesItsLineAndLegendEntryAndShowAllBringsThemBack()
        {
            // Unticking the box in Sensor 2's entry of the selection form must disable that
            // sensor, its series and its legend entry, and leave Sensor 1 alone.
            var sel = Get<FormGraphSelection>(dash, "fGraphSelection");
            Get<CheckBox>(sel.dUCSensors["Sensor 2"], "chk").Checked = false;

            var series = graph.dSeries["Sensor 2"];
            Assert.False(logic.dSensors["Sensor 2"].Enabled);
            Assert.False(series.Enabled);
            Assert.False(series.IsVisibleInLegend);
            Assert.True(graph.dSeries["Sensor 1"].Enabled);

            // RequestAll(true) re-enables every sensor; the series must also get back the sensor's
            // colour, and the form's changed flag must end false.
            Call(sel, "RequestAll", true);
            Assert.True(series.Enabled && series.IsVisibleInLegend && logic.dSensors["Sensor 2"].Enabled);
            Assert.Equal(logic.dSensors["Sensor 2"].mColor, series.Color);
            Assert.False(sel.bChanged);
        }

        [Fact]
        public void SplitGivesEachSensorATitledAreaADoubleClickIsolatesOneAndSingleJoinsThem()
        {
            // In split mode each sensor gets its own area, whose Y title is the sensor's new name
            // and its units joined by a dash.
            Form_Dashboard.Work_Mode = Form_Dashboard.WorkMode.MutiAreas;
            graph.SetWorkMode();
            var s2 = logic.dSensors["Sensor 2"];
            Assert.Equal(2, chart.ChartAreas.Count);
            Assert.Equal(s2.SensorNewName + "-" + s2.Wrapper.Units, chart.ChartAreas[graph.dSeries["Sensor 2"].ChartArea].AxisY.Title);
            Assert.NotEqual(graph.dSeries["Sensor 1"].ChartArea, graph.dSeries["Sensor 2"].ChartArea);

            var second = chart.ChartAreas[graph.dSeries["Sensor 2"].ChartArea];
            // A double click on Sensor 2's flat line at 30 s, inside its own area, must leave only
            // that area visible and only Sensor 2 in the legend.
            Mouse("MouseDoubleClick", At(30, 1, second), MouseButtons.Left, 2);
            Assert.Equal(new[] { second }, chart.ChartAreas.Where(a => a.Visible));
            Assert.Equal(new[] { "Sensor 2" }, chart.Series.Where(s => s.IsVisibleInLegend).Select(s => s.Name));

            Form_Dashboard.Work_Mode = Form_Dashboard.WorkMode.Normal;
            // MultiAreaOne is cleared along with the mode; after that every series is expected
            // back in the one area named ChartArea1.
            UCGraph.MultiAreaOne = false;
            graph.SetWorkMode();
            Assert.Single(chart.ChartAreas);
            Assert.True(Area.Visible);
            Assert.All(chart.Series, s => Assert.Equal("ChartArea1", s.ChartArea));
        }

        [Fact]
        public void SplitBeforeTheFirstReadingGivesEachSensorItsArea()
        {
            // No test loaded and no readings is the state before a run's first reading; the split
            // button must still make two areas whose X axis starts at the test start time.
            Form_Dashboard.TestLoaded = false;
            foreach (var s in logic.dSensors.Values)
                s.dPairVal.Clear();

            Call(dash, "btnNewSplitGraph_Click", this, EventArgs.Empty);

            Assert.Equal(2, chart.ChartAreas.Count);
            Assert.Equal(Form_Dashboard.dtStartTest.ToOADate(), chart.ChartAreas[1].AxisX.Minimum);
        }

        [Fact]
        public void WithEverySensorUntickedTheGraphTakesTheSensorsAndDrawsTheLoadedTest()
        {
            // Every sensor is unticked, yet setting the sensors and reloading must still fill
            // Sensor 1's series with its 60 readings and leave that series disabled.
            foreach (var s in logic.dSensors.Values)
                s.Enabled = false;

            graph.SetSensors(logic.dSensors);
            graph.LoadTests(new List<CAnnotation>());

            Assert.Equal(60, graph.dSeries["Sensor 1"].Points.Count);
            Assert.False(graph.dSeries["Sensor 1"].Enabled);
        }

        [Fact]
        public void BoxZoomThenDragPansWhileZoomedAndResetShowsEverything()
        {
            // Setting Pan and calling SetPan also checks the matching dashboard menu item and
            // unchecks the others tested here.
            graph.Pan = TypeZoomPanNone.Zoom;
            graph.SetPan();
            Assert.True(Get<ToolStripMenuItem>(dash, "toolStripMenuZoom").Checked);
            Assert.False(Get<ToolStripMenuItem>(dash, "toolStripMenuNone").Checked);

            // The box from (10 s, 7) to (30 s, 2) zooms the view onto that range; its left edge is
            // kept to measure the pan.
            Drag(At(10, 7), At(30, 2));
            double zoomedFrom = Area.AxisX.ScaleView.ViewMinimum;

            graph.Pan = TypeZoomPanNone.Pan;
            graph.SetPan();
            Assert.True(Get<ToolStripMenuItem>(dash, "toolStripMenuPan").Checked);
            // Dragging from 25 s to 20 s moves the view right by 5 s. On an OADate axis that is 5
            // / 86400 of a day, compared to six decimals.
            Drag(At(25, 4), At(20, 4));
            Assert.Equal(zoomedFrom + 5 / 86400.0, Area.AxisX.ScaleView.ViewMinimum, 6);

            // Reset must undo the zoom on both axes and return to no tool, with the None menu item
            // checked.
            Call(dash, "btnNewGraphReset_Click", this, EventArgs.Empty);
            Assert.False(Area.AxisX.ScaleView.IsZoomed || Area.AxisY.ScaleView.IsZoomed);
            Assert.Equal(TypeZoomPanNone.None, graph.Pan);
            Assert.True(Get<ToolStripMenuItem>(dash, "toolStripMenuNone").Checked);
        }

        [Fact]
        public void YAxisScaleIsAppliedAndAMaximumBelowTheMinimumIsRefusedLeavingTheAxis()
        {
            // This point is ten pixels left of the plot's left edge, at the height of 5. A
            // MouseDown there opens the Y scale dialog, so its answer is set up first, because
            // ShowDialog blocks inside the MouseDown call.
            var label = new Point((int)Px(Area.AxisX, Area.AxisX.ScaleView.ViewMinimum) - 10, At(0, 5).Y);
            Answer<FormScale>(f =>
            {
                // The dialog's only checkbox is cleared before typing. The assertions show the
                // first box takes the maximum and the second the minimum.
                f.Controls.OfType<CheckBox>().Single().Checked = false;
                var boxes = f.Controls.OfType<TextBox>().ToList();
                boxes[0].Text = "6";
                boxes[1].Text = "1.5";
                Button(f, "OK").PerformClick();
                return true;
            });
            Mouse("MouseDown", label);
            Assert.Equal(6, Area.AxisY.Maximum);
            Assert.Equal(1.5, Area.AxisY.Minimum);

            // Two timers run at once. The scale answer types max 1 and min 5 and keeps waiting.
            // The message answer records the refusal text and closes the message. On its next tick
            // the scale answer sees that text and cancels, leaving the earlier 6 and 1.5.
            string refused = null;
            Answer<MessageInfo>(m => { refused = m.Controls.OfType<Label>().First().Text; m.Close(); return true; });
            Answer<FormScale>(f =>
            {
                if (refused != null) { Button(f, "Cancel").PerformClick(); return true; }
                var boxes = f.Controls.OfType<TextBox>().ToList();
                boxes[0].Text = "1";
                boxes[1].Text = "5";
                Button(f, "OK").PerformClick();
                return false;
            });
            Mouse("MouseDown", label);
            Assert.Equal("The maximum must be greater than the minimum.", refused);
            Assert.Equal(6, Area.AxisY.Maximum);
            Assert.Equal(1.5, Area.AxisY.Minimum);
        }

        [Fact]
        public void XAxisChoiceSetsHowTheTimeLabelsRead()
        {
            // 95.7 s after Start must label as 95 in seconds, 1 in minutes and 10:01:35 as clock
            // time, so each format truncates rather than rounds.
            double at95 = Start.AddSeconds(95.7).ToOADate();
            string Label() => (string)Call(graph, "GetLocalizedX", at95);
            // Eight pixels below the X axis line at 30 s, where a MouseDown opens the X axis
            // dialog.
            var xLabels = new Point(At(30, 0).X, (int)Px(Area.AxisY, Area.AxisY.ScaleView.ViewMinimum) + 8);

            foreach (var (choice, text) in new[] { ("Seconds", "95"), ("Minutes", "1"), ("HH:mm:ss", "10:01:35") })
            {
                Answer<FormScaleX>(f =>
                {
                    f.Controls.OfType<RadioButton>().Single(r => r.Text == choice).Checked = true;
                    Button(f, "OK").PerformClick();
                    return true;
                });
                Mouse("MouseDown", xLabels);
                Assert.Equal(text, Label());
            }
        }

        [Fact]
        public void PaletteColoursReachTheChartAndSensorsAndAreRestoredFromDefaultChartColorXml()
        {
            // The file is removed first, so the palette the second dashboard reads can only come
            // from this test's OK.
            var file = Path.Combine(Application.StartupPath, "DefaultChartColor.xml");
            File.Delete(file);
            Answer<FormChartColor>(f =>
            {
                // The background and foreground chosen here must reach the chart's back colour and
                // the axis label colour. Sensor 1's chosen colour must reach both its series and
                // the sensor.
                f.SetColor(Color.FromArgb(10, 20, 30), Color.FromArgb(200, 210, 220));
                f.dSensors["Sensor 1"].mTempColor = Color.FromArgb(255, 0, 128);
                Button(f, "OK").PerformClick();
                return true;
            });
            Call(dash, "btnNewColorPallete_Click", this, EventArgs.Empty);

            Assert.Equal(Color.FromArgb(255, 0, 128), graph.dSeries["Sensor 1"].Color);
            Assert.Equal(Color.FromArgb(255, 0, 128), logic.dSensors["Sensor 1"].mColor);
            Assert.Equal(Color.FromArgb(10, 20, 30), chart.BackColor);
            Assert.Equal(Color.FromArgb(200, 210, 220), Area.AxisX.LabelStyle.ForeColor);
            try
            {
                // A fresh dashboard reads the palette file back and shows the saved colours; the
                // finally removes the file so later dashboards start with defaults.
                using (var again = new Form_Dashboard())
                {
                    var c = Get<UCGraph>(again, "ucGraph1").GetChart();
                    Assert.Equal(Color.FromArgb(10, 20, 30), c.BackColor);
                    Assert.Equal(Color.FromArgb(200, 210, 220), c.ChartAreas[0].AxisY.LabelStyle.ForeColor);
                }
            }
            finally { File.Delete(file); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void RightClickAnnotationNotesEverySensorsValueAndClickingTheNoteEditsOrDeletesIt(bool sensor2HasNoReadingAtTheClickedTime)
        {
            // The value the note should print for Sensor 2 at 20 s: 1, or NaN when that reading is
            // replaced.
            double sensor2 = sensor2HasNoReadingAtTheClickedTime ? double.NaN : 1;
            if (sensor2HasNoReadingAtTheClickedTime)
            {
                // Sensor 2's NaN is still noted, but is no candidate for the note's anchor.
                logic.dSensors["Sensor 2"].dPairVal[20] = new CPairVal(Start.AddSeconds(20), double.NaN);
                graph.LoadTests(new List<CAnnotation>());
            }
            List<string> offered = null;
            Answer<SaveAnnotation>(f =>
            {
                offered = f.GetComments();
                f.Controls.OfType<TextBox>().First().Text = "valve";
                Button(f, "Save").PerformClick();
                return true;
            });
            // Right-click at 20 s on Sensor 1's line (value 4), then pick the first context menu
            // item, which opens the save dialog answered above.
            Mouse("MouseDown", At(20, Shown("Sensor 1", 4)), MouseButtons.Right);
            chart.ContextMenuStrip.Items[0].PerformClick();

            // The offered comments list the clicked time, a blank line, then each sensor's name
            // and its value in bar; Sensor 2 is included even when its value is NaN.
            Assert.Equal(new[] { "TimeStamp: 2026-12-01 10:00:20", "", "Sensor 1", "Value: " + N2("Sensor 1", 4) + " bar", "Sensor 2", "Value: " + N2("Sensor 2", sensor2) + " bar" }, offered);
            var note = graph.Annotations.Single();
            Assert.Equal("valve", note.name);
            // The note is anchored at the clicked time and on Sensor 1's value.
            Assert.Equal(Start.AddSeconds(20).ToOADate(), note.pX, 6);
            Assert.Equal(Shown("Sensor 1", 4), note.pY);
            var box = chart.Annotations.OfType<RectangleAnnotation>().Single();
            // Renders the chart once and discards the image; the note's box is then clicked 12 px
            // right of and below its X and Y.
            graph.GetImage().Dispose();
            var onNote = new Point((int)Px(Area.AxisX, note.X) + 12, (int)Px(Area.AxisY, note.Y) + 12);

            // Each click on the note opens the edit dialog. Save renames both the note and the
            // start of its box text, Cancel changes nothing, and Delete removes the note from the
            // graph and the chart.
            Answer<EditAnnotation>(f => { f.Controls.OfType<TextBox>().First().Text = "valve 2"; Button(f, "Save").PerformClick(); return true; });
            Click(onNote);
            Assert.Equal("valve 2", graph.Annotations.Single().name);
            Assert.StartsWith("valve 2" + Environment.NewLine, box.Text);

            Answer<EditAnnotation>(f => { Button(f, "Cancel").PerformClick(); return true; });
            Click(onNote);
            Assert.Single(graph.Annotations);

            Answer<EditAnnotation>(f => { Button(f, "Delete").PerformClick(); return true; });
            Click(onNote);
            Assert.Empty(graph.Annotations);
            Assert.Empty(chart.Annotations);
        }

        [Fact]
        public void ALoadedNoteIsDrawnOnTheChartAndTheTestKeepsItsSavedPlace()
        {
            // Saved with both its point and its position at 20 s and value 4, type 0, as LoadTests
            // receives a note from a stored test.
            var saved = new CAnnotation(Start.AddSeconds(20).ToOADate(), 4, Start.AddSeconds(20).ToOADate(), 4, "valve", new List<string> { "opened" }, 0);

            graph.LoadTests(new List<CAnnotation> { saved });

            // Drawing gives the box a real Y, while the CAnnotation passed in keeps its saved Y of
            // 4.
            Assert.False(double.IsNaN(chart.Annotations.OfType<RectangleAnnotation>().Single().Y));
            Assert.Equal(4, saved.Y);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PointToPointNotesBothValuesAndTheirDifferenceAndReturnsWhenTheTestIsLoaded(bool sensor2HasNoReadingAtTheSecondEnd)
        {
            if (sensor2HasNoReadingAtTheSecondEnd)
            {
                // A reading stored as NaN (a sensor out of reach) is no candidate for the 2nd point.
                logic.dSensors["Sensor 2"].dPairVal[40] = new CPairVal(Start.AddSeconds(40), double.NaN);
                // Redrawn so the series carries the NaN at 40 s.
                graph.LoadTests(new List<CAnnotation>());
            }
            List<string> offered = null;
            Answer<SaveAnnotation>(f =>
            {
                offered = f.GetComments();
                f.Controls.OfType<TextBox>().First().Text = "rise";
                Button(f, "Save").PerformClick();
                return true;
            });
            // The second context menu item starts a point-to-point measurement. A press at 10 s
            // (value 3) and a release at 40 s (value 6) on Sensor 1 give both values and a
            // difference of 3.00.
            chart.ContextMenuStrip.Items[1].PerformClick();
            Mouse("MouseDown", At(10, Shown("Sensor 1", 3)));
            Mouse("MouseUp", At(40, Shown("Sensor 1", 6)));

            Assert.Equal(new[] { "TimeStamp 1st Point: 2026-12-01 10:00:10", "TimeStamp 2nd Point: 2026-12-01 10:00:40", "",
                "Value 1st Point: " + N2("Sensor 1", 3) + " bar", "Value 2nd Point: " + N2("Sensor 1", 6) + " bar", "Difference: 3.00 bar" }, offered);
            // Finishing the measurement turns calculation mode off again and stores a note of type
            // 1.
            Assert.False(Form_Dashboard.CalculationChannelMode);
            Assert.Equal(1, graph.Annotations.Single().type);

            // The notes are copied into the logic, the graph is cleared, and the copy is reloaded
            // the way loading a test would; the line annotation keeps the note's name with "line"
            // appended.
            logic.SetAnnotations();
            graph.ClearAnnotations();
            graph.LoadTests(logic.Annotations);
            Assert.Equal("rise", graph.Annotations.Single().name);
            Assert.Equal("riseline", chart.Annotations.OfType<LineAnnotation>().Single().Name);
            // Reloaded, the measurement's 2nd end lies on Sensor 1 again.
            Assert.Equal(Shown("Sensor 1", 6), chart.Annotations.OfType<CalloutAnnotation>().Single().AnchorDataPoint.YValues[0]);
        }
    }
}
