/*
 * Plots time-stamped sensor readings on a WinForms chart, with one FastLine series per sensor and
 * X values stored as OLE Automation dates. SetSensors builds the series from a dictionary of
 * CSensor, keyed by sensor name. LoadTests and AddReadingRangeTests then bind a whole recorded
 * test, while AddReadingRange appends live readings bit by bit. A note is drawn as a box or
 * callout plus a LineAnnotation, linked through Tag to a CAnnotation record kept in Annotations;
 * the editing, dragging and reloading paths all keep those three in step. The mouse handlers
 * switch between panning, zooming, axis-scale dialogs and a press-and-release point-to-point
 * measurement, driven by static flags on Form_Dashboard.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MbComm;


namespace RenroZa
{
    public partial class UCGraph : UserControl
    {
        /// <summary>
        /// Signature of LoadVal, which chart1_MouseClick raises through OnLoadVal after it has
        /// written a SensorPresValue on every sensor; the args carry an empty dSelectedVals
        /// dictionary.
        /// </summary>
        public delegate void LoadValEventHandler(object sender, LoadValEventArgs e);

        /// <summary>
        /// Client size of the chart's parent panel, captured by SetScroll; in multi-area mode its
        /// height is multiplied to make the chart taller. Until SetScroll runs it is the default
        /// 0×0 size.
        /// </summary>
        private Size ChartSize;
        /// <summary>
        /// Granularity in seconds of the live X range. ResetZoom and AddChartArea round the elapsed
        /// time up to a multiple of it: with 300, an elapsed 301 s gives ceil(1.003)·300 = 600 s.
        /// </summary>
        public static int Secs2Reload = 300;

        public static readonly object _lockerChart = new object();

        /// <summary>
        /// SetPan calls ParentF.SetTypeZoomPanNone, so this must be assigned before LoadTests,
        /// ResetPan, SetWorkMode or any reset that reaches SetPan; while it is null those calls
        /// throw.
        /// </summary>
        public Form_Dashboard ParentF = null;

        /// <summary>
        /// Format for X labels when COptions.XAxis is neither 0 nor 1 (see GetLocalizedX);
        /// SetAxisXHourFormat refreshes it from the options.
        /// </summary>
        public string AxisXHourFormat = "HH:mm:ss.fff";

        /// <summary>
        /// Holds the same dictionary reference passed to SetSensors, so changes made by the caller
        /// are seen here. Its keys double as series names.
        /// </summary>
        public Dictionary<string, CSensor> dSensors = new Dictionary<string, CSensor>();
        /// <summary>
        /// Sensor key to Series; each series' Tag holds its CSensor, which SetChanges reads back.
        /// </summary>
        public Dictionary<string, Series> dSeries = new Dictionary<string, Series>();
        public Dictionary<string, Color> dColors = new Dictionary<string, Color>();

        /// <summary>
        /// One record per note. The note's LineAnnotation carries the same record in its Tag, and
        /// editing or deleting a note finds it here by name, first match wins.
        /// </summary>
        public List<CAnnotation> Annotations = new List<CAnnotation>();

        public Dictionary<string, List<DataPoint>> dPointCollection
            = new Dictionary<string, List<DataPoint>>();

        /// <summary>
        /// Set by a left press in point-to-point mode or by any press in Pan mode, and cleared on
        /// mouse-up and in SetPan. WinForms raises MouseClick before MouseUp, so a click that ends
        /// such a drag is still seen as pressed and is skipped.
        /// </summary>
        private bool MouseDowned = false;
        /// <summary>
        /// Mouse mode. SetPan enables cursor selection and X zooming only for Zoom, and
        /// chart1_MouseMove scrolls only for Pan.
        /// </summary>
        public TypeZoomPanNone Pan = TypeZoomPanNone.None;

        /// <summary>
        /// Axis values under the pointer at a Pan-mode press, one for each of the four axes;
        /// chart1_MouseMove scrolls each view by the gap between these and the current pointer
        /// value.
        /// </summary>
        private double XStart = 0;
        private double YStart = 0;
        private double X2Start = 0;
        private double Y2Start = 0;

        //For the Point2Point
        private double XC1 = 0;
        /// <summary>
        /// With XC1 this holds the first point-to-point end in axis values, taken at mouse-down;
        /// XC2/YC2 are taken at mouse-up, and each pair is snapped through GetNearest.
        /// </summary>
        private double YC1 = 0;
        private double XC2 = 0;
        private double YC2 = 0;
        /// <summary>
        /// Set back to 0, together with bZoomIn/bZoomOut, by BeforeZoomResetClick and ResetZoomX.
        /// </summary>
        public int numberOfZoom = 0;

        /// <summary>
        /// Static flag set once a double-click has isolated one area in multi-area mode; while it
        /// is true, chart1_MouseDoubleClick returns at once.
        /// </summary>
        public static bool MultiAreaOne = false;

        const int PEN_WIDTH = 3;
        const LineCap START_CAP = LineCap.ArrowAnchor;
        const LineCap END_CAP = LineCap.ArrowAnchor;

        public event LoadValEventHandler LoadVal;

        private int maxPoints = 1300;
        /// <summary>
        /// Whether the chart is undocked inside an auto-scrolling panel; ToggleScroll flips it and
        /// SetScroll applies it.
        /// </summary>
        private bool enableScroll = false;

        /// <summary>
        /// Pixel position of the last right-button press. The context menu opens on that press, so
        /// the Annotation item places its note where the user right-clicked.
        /// </summary>
        Point firstPoint = new Point(0, 0);
        Point mPreviousPoint = Point.Empty;
        TimeSpan? offsetZero = null;
        DateTime? dtZero = null;

        /// <summary>
        /// Snapshot of each sensor's Enabled flag, taken by KeepEnabledState before a work-mode
        /// switch and written back by SetEnabledState afterwards.
        /// </summary>
        Dictionary<string, bool> dStates = new Dictionary<string, bool>();

        /// <summary>
        /// After the designer setup, routes axis label text through Chart1_FormatNumber, attaches
        /// the context menu, and turns on cursor selection and X zooming for the first area.
        /// </summary>
        public UCGraph()
        {
            InitializeComponent();
            chart1.FormatNumber += Chart1_FormatNumber;
            chart1.ContextMenuStrip = contextMenuStrip1;
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm:ss.fff";
            chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
            chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            chart1.ChartAreas[0].CursorY.IsUserEnabled = true;
            chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            // One millisecond expressed in days
            chart1.ChartAreas[0].CursorX.Interval = 1.1574074074074074e-08;
            // The smallest zoomed view and the small scroll step use the same one-millisecond
            // width, so a selection or scroll never goes finer than the cursor step.
            chart1.ChartAreas[0].AxisX.ScaleView.MinSize = 1.1574074074074074e-08;
            chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize = chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 1.1574074074074074e-08;
            chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;

            // SetPan is not called here, so the cursor and zoom settings above stay on until a
            // later SetPan call. That call needs ParentF, which is not yet assigned at
            // construction.
            Pan = TypeZoomPanNone.None;
        }

        public void SetAxisXHourFormat()
        {
            // Called after the X-scale dialog changes COptions.XAxis, so clock-format labels pick
            // up the configured pattern.
            AxisXHourFormat = COptions.XAxisFormat();
        }

        /// <summary>
        /// Copies the color and Enabled flag from l_sensor onto the CSensor kept in the series'
        /// Tag. A disabled sensor is hidden by a transparent color; Series.Enabled is left as it
        /// is. An unknown name throws KeyNotFoundException.
        /// </summary>
        public void SetChanges(CSensor l_sensor)
        {
            Series s = dSeries[l_sensor.SensorName];
            CSensor sensor = (CSensor)s.Tag;
            // Writes the color to both the series and the stored sensor. The line after then swaps
            // the series color to transparent for a disabled sensor, so the sensor keeps its real
            // color for when it is enabled again.
            s.Color = sensor.mColor = l_sensor.mColor;
            sensor.Enabled = l_sensor.Enabled;
            s.Color = sensor.Enabled ? sensor.mColor : Color.Transparent;
        }

        private void SetLabels()
        {
        }

        /// <summary>
        /// Renders the chart to PNG in memory and decodes it into a Bitmap, which the caller owns.
        /// </summary>
        public Bitmap GetImage()
        {
            Bitmap img;
            // The bitmap reads from its stream for its whole lifetime, so the stream stays open.
            System.IO.MemoryStream imgStream = new System.IO.MemoryStream();
            // Save chart to stream (image format can be png, jpeg, or bmp):
            chart1.SaveImage(imgStream, ChartImageFormat.Png);
            // Create new Bitmap image from saved stream:
            img = new System.Drawing.Bitmap(imgStream);

            return img;
        }

        public Chart GetChart()
        {
            return chart1;
        }

        public void SetVisiblePanelTop(bool b)
        {
            pnlTop.Visible = b;
        }

        public void CreateChart()
        {
            //Do Nothing
        }

        /// <summary>
        /// Moves the X minimum to the first alarm time so the view starts there. It does nothing
        /// when there is no alarm, when the alarm is before dtStartTest, or when it falls after the
        /// current X maximum. Errors are swallowed, leaving the axis as it was.
        /// </summary>
        public void PrepareTriggerRecord()
        {
            try
            {
                if (Form_Dashboard.dtFirstAlarm == null) return;
                if (Form_Dashboard.dtFirstAlarm.Value < Form_Dashboard.dtStartTest) return;

                var ca = GetChart().ChartAreas[0];
                var dtMax = DateTime.FromOADate(ca.AxisX.Maximum);
                var dtAlarm = Form_Dashboard.dtFirstAlarm.Value;
                if (dtAlarm > dtMax) return ;

                ca.AxisX.Minimum = dtAlarm.ToOADate();
            }
            catch { }
        }

        /// <summary>
        /// An empty name shows the recording state, e.g. "Graphs-(Recording)"; any other name gives
        /// "Graphs - " + name, e.g. "Graphs - Run1".
        /// </summary>
        public void SetName(string s)
        {
            if (s == "")
            {
                lblGraphs.Text = "Graphs";
                if (Form_Dashboard.bRecording)
                {
                    lblGraphs.Text += "-(Recording)";
                }
                else
                {
                    lblGraphs.Text += "-(Not recording)";
                }
            }
            else
            {
                lblGraphs.Text = "Graphs" + " - " + s;
            }
        }

        /// <summary>
        /// Empties the points of every series but keeps the series, the notes and the axis
        /// settings.
        /// </summary>
        public void ClearChart(bool bAll)
        {
            foreach (Series s in chart1.Series)
            {
                s.Points.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the chart for a new sensor set: drops the old series, sets X back to automatic,
        /// adopts the dictionary, adds one FastLine series per key with the sensor in Tag, applies
        /// each sensor's visibility and then sets the Y range. Sensors whose Enabled is false stay
        /// in the chart with a transparent color and no legend entry.
        /// </summary>
        public void SetSensors(Dictionary<String, CSensor> l_dSensors)
        {
            dSeries.Clear();

            foreach (Series s in chart1.Series)
            {
                while (s.Points.Count > 1) s.Points.RemoveAt(0);
            }

            // NaN makes both X limits automatic, so the new data decides them.
            chart1.ChartAreas[0].AxisX.Minimum = double.NaN;
            chart1.ChartAreas[0].AxisX.Maximum = double.NaN;
            dSensors = l_dSensors;
            chart1.Series.Clear();

            double mMax = 5;
            double mMin = 0;

            // Series are named by dictionary key, but chart1_MouseClick and CreateAnnotation look
            // them up by CSensor.SensorName, so keys have to equal SensorName for those lookups to
            // work.
            foreach (string sValue in dSensors.Keys)
            {
                Series series = new Series
                {
                    Name = sValue,
                    Color = dSensors[sValue].mColor,
                    IsVisibleInLegend = true,
                    ChartType = SeriesChartType.FastLine,
                    XValueType = ChartValueType.DateTime,
                };

                series.SmartLabelStyle.Enabled = true;
                chart1.Series.Add(series);
                dSeries[sValue] = series;
                dSeries[sValue].Tag = dSensors[sValue];

                // SetVisible returns at once while Form_Dashboard.bFirst is set, leaving every new
                // series enabled and in its sensor color.
                SetVisible(sValue, dSensors[sValue].Enabled);
            }

            // The range spans the converted pressure ranges of the enabled sensors; with no
            // enabled sensor both limits are 0.
            mMax =  dSensors.Any(x => x.Value.Enabled) ? dSensors.Where(x=>x.Value.Enabled).Max(y => y.Value.ConvertUnits(y.Value.PRange.Max)) : 0;
            mMin = dSensors.Any(x => x.Value.Enabled) ? dSensors.Where(x => x.Value.Enabled).Min(y => y.Value.ConvertUnits(y.Value.PRange.Min)) : 0;

            // Outside a loaded test, a Y range saved from the scale dialog (LastYMax/LastYMin)
            // takes priority. Otherwise the sensor ranges apply: enabled sensors with converted
            // ranges 0..10 and −1..6 give Y from −1 to 10.
            if (!Form_Dashboard.UsingTest && !double.IsNaN(Form_Dashboard.LastYMax) && !double.IsNaN(Form_Dashboard.LastYMin))
            {
                chart1.ChartAreas[0].AxisY.Maximum = Form_Dashboard.LastYMax;
                chart1.ChartAreas[0].AxisY.Minimum = Form_Dashboard.LastYMin;
            }
            else
            {
                chart1.ChartAreas[0].AxisY.Maximum = mMax;
                chart1.ChartAreas[0].AxisY.Minimum = mMin;
            }
            chart1.ChartAreas[0].AxisY.IsStartedFromZero = true;

            // Both Y axes use the pressure label format from the options.
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = COptions.GetPressureFormat();
            chart1.ChartAreas[0].AxisY2.LabelStyle.Format = COptions.GetPressureFormat();

            chart1.Invalidate();
        }

        public void ClearPointCollection()
        {
            dPointCollection.Clear();
        }

        /// <summary>
        /// Prepares a recorded test for display: resets the mouse mode, fixes dtStartTest if
        /// needed, sets both axes to automatic, binds every sensor's full reading set and, when a
        /// list is given, replaces all notes with it. Passing null keeps the notes already on the
        /// chart.
        /// </summary>
        public void LoadTests(List<CAnnotation> l_Annotations = null)
        {
            Pan = TypeZoomPanNone.None;
            SetPan();
            ClearPointCollection();

            double mMax = 5;
            double mMin = 0;

            // While bFirst is set, only the pan reset happens and no data is bound.
            if (Form_Dashboard.bFirst) return;

            try
            {
                // If dtStartTest is later than the first sensor's last reading, the start is moved
                // back to the earliest reading of any sensor. An empty sensor set or empty reading
                // set throws, and the catch leaves the start unchanged.
                var dt = dSensors.Values.FirstOrDefault().dPairVal.LastOrDefault().Value.dt;
                if (Form_Dashboard.dtStartTest > dt)
                {
                    Form_Dashboard.dtStartTest = dSensors.Values.Min(x => x.dPairVal.Values.Min(y => y.dt));
                }
            }
            catch {}

            mMax = dSensors.Where(x => x.Value.Enabled).Select(y => y.Value.ConvertUnits(y.Value.PRange.Max)).DefaultIfEmpty(mMax).Max();
            mMin = dSensors.Where(x => x.Value.Enabled).Select(y => y.Value.ConvertUnits(y.Value.PRange.Min)).DefaultIfEmpty(mMin).Min();

            // NaN limits let both axes scale to the bound data.
            chart1.ChartAreas[0].AxisY.Maximum = double.NaN;
            chart1.ChartAreas[0].AxisY.Minimum = double.NaN;
            chart1.ChartAreas[0].AxisY.IsStartedFromZero = true;
            chart1.ChartAreas[0].AxisX.Minimum = double.NaN;
            chart1.ChartAreas[0].AxisX.Maximum = double.NaN;
            // Auto type and zero interval or offset undo any fixed grid spacing left by earlier
            // zoom or interval changes.
            chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffsetType = DateTimeIntervalType.Auto;
            chart1.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
            chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 0;
            chart1.ChartAreas[0].AxisX.MajorGrid.IntervalOffset = 0;
            foreach (string sName in dSensors.Keys)
            {
                // Each call replaces that series' points with all of the sensor's readings.
                AddReadingRangeTests(dSensors[sName], 0, dSensors[sName].dPairVal.Count);
            }

            mMax = dSensors.Where(x => x.Value.Enabled).Select(y => y.Value.ConvertUnits(y.Value.PRange.Max)).DefaultIfEmpty(mMax).Max();
            mMin = dSensors.Where(x => x.Value.Enabled).Select(y => y.Value.ConvertUnits(y.Value.PRange.Min)).DefaultIfEmpty(mMin).Min();

            if (l_Annotations != null)
            {
                ClearAnnotations();
                DateTime dt0 = new DateTime(DateTime.Now.Year, DateTime.Now.Month,DateTime.Now.Day);
                foreach (CAnnotation a in l_Annotations)
                {
                    double offset = 0;
                    try
                    {
                        offset = dSeries.FirstOrDefault().Value.Points.FirstOrDefault().XValue;
                    }
                    catch { }

                    DateTime dtX = DateTime.FromOADate(a.X);
                    DateTime dtpX = DateTime.FromOADate(a.pX);

                    // Notes at or after the test start keep their times. Older notes are read as a
                    // time of day and moved onto the test start: a note at 00:01:30.250 gives
                    // 90,250 ms, so it lands at dtStartTest + 90.25 s, and the anchor is shifted
                    // in the same way.
                    if (dtX >= Form_Dashboard.dtStartTest)
                    {
                        dtX = DateTime.FromOADate(a.X);
                        dtpX = DateTime.FromOADate(a.pX);
                    }                   
                    else
                    {
                        var noteTime = DateTime.FromOADate(a.X);
                        var anchorTime = DateTime.FromOADate(a.pX);
                        int noteMs = ((noteTime.Hour * 60 + noteTime.Minute) * 60 + noteTime.Second) * 1000 + noteTime.Millisecond;
                        int anchorMs = ((anchorTime.Hour * 60 + anchorTime.Minute) * 60 + anchorTime.Second) * 1000 + anchorTime.Millisecond;
                        dtX = Form_Dashboard.dtStartTest.AddMilliseconds(noteMs);
                        dtpX = Form_Dashboard.dtStartTest.AddMilliseconds(anchorMs);
                    }

                    // Writes the new times back into the caller's object before copying it into a
                    // fresh record, so the list passed in is changed as well.
                    a.X = dtX.ToOADate();
                    a.pX = dtpX.ToOADate();
                    CAnnotation ann = new CAnnotation(a.X, a.Y, a.pX, a.pY, a.name, a.comments, a.type);
                    Annotations.Add(ann);
                    // Type 1 is a point-to-point note. Both ends are snapped to real points, and
                    // the note is skipped when either end finds none, though its record stays in
                    // Annotations.
                    if (a.type != null && a.type == 1)
                    {
                        //p2point
                        DataPoint p1 = GetNearest(a.X, a.Y);
                        DataPoint p2 = GetNearest(a.pX, a.pY);

                        if (p1 != null && p2 != null)
                        {
                            AddP1P2Annotation(p1, p2, a.name, a.comments, ann);
                        }
                    }
                    else
                    {
                        // The box's Y comes from the current axis maximum; while the axis is
                        // automatic (NaN, as set above) the saved Y is kept. The anchor keeps the
                        // saved pY.
                        double boxY = double.IsNaN(chart1.ChartAreas[0].AxisY.Maximum) ? a.Y : chart1.ChartAreas[0].AxisY.Maximum / 2;
                        CreateAnnotationFromCoordinates(a.X, boxY, a.pX, a.pY, a.name, a.comments,ann);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the sensor's series points with every reading converted to display units and
        /// sorted by time. DataBindXY swaps the whole collection in one call. A missing series key
        /// or any other error is swallowed and leaves the series as it was.
        /// </summary>
        public void AddReadingRangeTests(CSensor sensor, int nLastCount, int nCount, bool fromTest = false)
        {
            try
            {
                var data = sensor.dPairVal.Values
                    .Select(x => new { Dt = x.dt, Val = sensor.ConvertUnits(x.Val) })
                    .OrderBy(y => y.Dt)
                    .ToList();

                chart1.ChartAreas[0].AxisY.IsStartedFromZero = true;

                chart1.SuspendLayout();
                dSeries[sensor.SensorName].Points.DataBindXY(
                    data.Select(x => x.Dt).ToList(),
                    data.Select(x => x.Val).ToList()
                );
                chart1.ResumeLayout();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends live readings with indexes nLastCount to nCount−1 to the sensor's series, in
        /// display units. When nLastCount is above 1, it first removes points later than the time
        /// of reading nLastCount so those readings can be re-added. Nothing happens when nCount is
        /// 0 or bFirst is set, and errors are swallowed, so a failure can leave only some of the
        /// points added.
        /// </summary>
        public void AddReadingRange(DateTime dtNow, CSensor sensor, int nLastCount, int nCount, bool fromTest = false)
        {
            try
            {
                if (nCount == 0)
                {
                    return;
                }

                if (Form_Dashboard.bFirst) return;

                // Readings older than the last accepted one in this call are dropped, so the
                // points appended by one call run forward in time: times 10, 12, 11, 13 keep 10,
                // 12, 13.
                DateTime dtPrev = DateTime.MinValue;

                //Remove registers that we have to update!
                if (nLastCount > 1)
                {
                    try
                    {
                        // Only indexes that exist are used; an out-of-range nLastCount skips the
                        // trim and goes straight to appending.
                        if (nLastCount < sensor.dPairVal.Count)
                        {
                            var valX = sensor.dPairVal[nLastCount].dt.ToOADate();
                            var p = dSeries[sensor.SensorName].Points.FirstOrDefault(x => x.XValue > valX);
                            // Removes one point at a time, searching again from the start each
                            // time, until no point lies after valX.
                            while (p != null)
                            {
                                var i = dSeries[sensor.SensorName].Points.IndexOf(p);
                                dSeries[sensor.SensorName].Points.RemoveAt(i);
                                p = dSeries[sensor.SensorName].Points.FirstOrDefault(x => x.XValue > valX);
                            }
                        }
                    }
                    catch { }
                }

                for (int i = nLastCount; i < nCount; i++)
                {
                    if (sensor.dPairVal[i].dt.Ticks < dtPrev.Ticks)
                    {
                        //Forget trash
                    }
                    else
                    {
                        dtPrev = sensor.dPairVal[i].dt;
                        var dt = dtPrev;

                        // We need we scroll when the Graph is reached some Y barrier!
                        if (Form_Dashboard.AxisAuto)
                        {
                            // Each reading above the maximum, in display units, raises it by 5
                            // once. A jump from a maximum of 5 to readings of 20 takes three such
                            // readings before the axis covers them.
                            if (sensor.ConvertUnits(sensor.dPairVal[i].Val) > chart1.ChartAreas[0].AxisY.Maximum)
                            {
                                chart1.ChartAreas[0].AxisY.Maximum += 5;
                            }
                        }

                        // AddXY stores the DateTime as its OLE Automation value, the same scale
                        // that the annotations and axis limits use.
                        dSeries[sensor.SensorName].Points.AddXY(dt, sensor.ConvertUnits(sensor.dPairVal[i].Val));
                    }
                }
            }
            catch
            {
            }
        }

        private void DoAxisViewChanges(IEnumerable<KeyValuePair<string, Series>> series, ViewEventArgs e)
        {
            try
            {
            }
            catch
            {
            }

        }

        /// <summary>
        /// Turns the series on or off and updates its legend entry and color. It does nothing while
        /// bFirst is set and throws for a name not in dSeries.
        /// </summary>
        public void SetVisible(string sSensorName, bool bVisible)
        {
            if (Form_Dashboard.bFirst) return;
            dSeries[sSensorName].Enabled = bVisible;
            SetVisibleLegends(sSensorName, bVisible);
        }

        // Only hide Legends WO TOUCHING in Enabled
        public void SetVisibleLegends(string sSensorName, bool bVisible)
        {
            if (Form_Dashboard.bFirst) return;
            // A hidden series is drawn transparent, and its sensor color stays in dSensors.
            dSeries[sSensorName].Color = bVisible ? dSensors[sSensorName].mColor : Color.Transparent;
            dSeries[sSensorName].IsVisibleInLegend = bVisible;

            // In Normal mode the shared Y axis has no title. In multi-area mode each sensor's area
            // gets "name-units" in its series color.
            if (Form_Dashboard.Work_Mode == Form_Dashboard.WorkMode.Normal)
            {
                chart1.ChartAreas[0].AxisY.Title = "";
                chart1.ChartAreas[0].AxisY.TitleForeColor = Color.DarkCyan;
            }
            else if (Form_Dashboard.Work_Mode == Form_Dashboard.WorkMode.MutiAreas)
            {
                // With more than four sensors, the chart is one ChartSize height tall per four
                // visible areas: 9 visible gives 1 + 9/4 = 3 heights, and 4 or fewer give 1. The
                // count is taken before this sensor's area visibility changes below.
                if (dSensors.Count > 4)
                {
                    chart1.Height = (chart1.ChartAreas.Where(x => x.Visible).Count() > 4 ? 1 + (chart1.ChartAreas.Where(x => x.Visible).Count() / 4) : 1) * ChartSize.Height;
                }

                // Finds the area that holds this series. If there is none, ca is null and the next
                // line throws to the caller.
                var ca = chart1.ChartAreas.FirstOrDefault(x => x.Name == dSeries[sSensorName].ChartArea);
                ca.AxisY.Title = dSensors[sSensorName].SensorNewName + "-" + dSensors[sSensorName].Wrapper?.Units;
                ca.AxisY.TitleForeColor = dSeries[sSensorName].Color;
                ca.Visible = bVisible;
            }
        }

        public void ToggleScroll()
        {
            enableScroll = !enableScroll;
            SetScroll(enableScroll);
        }

        /// <summary>
        /// Undocking lets the chart grow past its panel, and the panel's AutoScroll then shows
        /// scrollbars. The chart is only resized when there are more than four sensors, using the
        /// same rule as SetVisibleLegends.
        /// </summary>
        public void SetScroll(bool scroll)
        {
            enableScroll = scroll;
            chart1.Dock = enableScroll ? DockStyle.None : DockStyle.Fill;
            chart1.Location = new Point(0, 0);
            Panel p = (Panel)chart1.Parent;
            // Records the panel's client size as the unit height for the tall multi-area chart.
            ChartSize = p.ClientRectangle.Size;
            if (dSensors.Count > 4)
            {
                chart1.Height = (chart1.ChartAreas.Where(x => x.Visible).Count() > 4 ? 1 + (chart1.ChartAreas.Where(x => x.Visible).Count() / 4) : 1) * ChartSize.Height;
                chart1.Width = ChartSize.Width;
            }
            ((Panel)chart1.Parent).AutoScroll = enableScroll;
        }

        private void chart1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws a point-to-point note: a callout anchored on p2 that shows the name and comments,
        /// and a double-arrow line fixed to p1 and p2 that cannot be selected or moved. The
        /// callout's Tag is the line and the line's Tag is the record, the chain
        /// CheckAnnotationSelected follows.
        /// </summary>
        private void AddP1P2Annotation(DataPoint p1, DataPoint p2, string name, List<string> comments, CAnnotation ann)
        {
            CalloutAnnotation callout = new CalloutAnnotation();
            callout.ForeColor = Color.White;
            callout.AllowSelecting = true;
            callout.AllowMoving = true;
            callout.AllowAnchorMoving = true;
            callout.SmartLabelStyle.Enabled = true;

            callout.CalloutStyle = CalloutStyle.Borderline;

            callout.BackColor = Color.FromArgb(44, 60, 77);
            callout.LineColor = Color.LightGray;

            callout.Name = name;

            string strComments = "";

            foreach (string str in comments)
            {
                strComments += str + Environment.NewLine;
            }

            // The note text is the name followed by one line per comment.
            callout.Text = name + Environment.NewLine + strComments;

            callout.SetAnchor(p2);
            
            /*LINE*/
            LineAnnotation pathAnnotation = new LineAnnotation();
            pathAnnotation.Name = callout.Name + "line";
            pathAnnotation.StartCap = LineAnchorCapStyle.Arrow;
            pathAnnotation.EndCap = LineAnchorCapStyle.Arrow;
            pathAnnotation.LineColor = Color.LightGray;
            pathAnnotation.ClipToChartArea = chart1.ChartAreas[0].Name;
            pathAnnotation.AllowMoving = false;
            pathAnnotation.AllowAnchorMoving = false;
            pathAnnotation.AllowSelecting = false;
            // Anchoring both ends to data points keeps the line on those readings through zooming
            // and panning.
            pathAnnotation.SetAnchor(p1, p2);
            pathAnnotation.Tag = ann;
            callout.Tag = pathAnnotation;            
            
            chart1.Annotations.Add(pathAnnotation);
            chart1.Annotations.Add(callout);            
        }

        /// <summary>
        /// Left clicks in point-to-point mode are handled on mouse-up instead. Otherwise, after the
        /// early exits, a click on a selected note opens its editor. When a test is loaded, each
        /// sensor's SensorPresValue is set to the reading nearest in time to the clicked X, and
        /// LoadVal is raised. Errors are swallowed.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            if (Form_Dashboard.CalculationChannelMode && e.Button == MouseButtons.Left)
            {
            }
            else
            {
                if (this.MouseDowned == true)
                {
                    return;
                }

                if (Form_Dashboard.bFirst) return;

                try
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        return;
                    }

                    // A click on a note opens its edit dialog instead.
                    if (CheckAnnotationSelected()) return;

                    Chart1_Zoom(sender, e);

                    LoadValEventArgs evt = new LoadValEventArgs();
                    evt.dSelectedVals = new Dictionary<string, CPairVal>();

                    // Without a loaded test, no values are set and no event is raised.
                    if (!Form_Dashboard.TestLoaded) return;

                    foreach (CSensor l_sensor in dSensors.Values)
                    {
                        DataPoint p = null;
                        ChartArea ca1 = chart1.ChartAreas[0];

                        Axis ax = ca1.AxisX;
                        Axis ay = ca1.AxisY;

                        Series serie = chart1.Series[l_sensor.SensorName];

                        if (serie.Points.Any())
                        {
                            // The clicked pixel is converted on the first area's X axis, whichever
                            // area was clicked.
                            var valx = DateTime.FromOADate(ax.PixelPositionToValue(e.X));
                            // Finds the reading nearest in time; on a tie, the stable OrderBy
                            // keeps the earlier one. With readings at 10.0 s and 10.4 s and a
                            // click at 10.3 s, the gaps are 0.3 and 0.1, so the second wins. The
                            // position found is then used as the dictionary key, so keys are
                            // expected to run 0..Count−1 in order.
                            int i = dSensors[l_sensor.SensorName].dPairVal.Select((x, idx) => new { delta = Math.Abs(x.Value.dt.Ticks - valx.Ticks), i = idx }).OrderBy(x => x.delta).First().i;
                            dSensors[l_sensor.SensorName].SensorPresValue = dSensors[l_sensor.SensorName].dPairVal[i].Val;
                        }
                        else
                        {
                            //look better data to show when no value is given
                            dSensors[l_sensor.SensorName].SensorPresValue = 0;
                        }
                    }
                    OnLoadVal(evt);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// For each selected note, opens EditAnnotation. Cancel stops looking, Abort marks the note
        /// for deletion, and any other result renames it and rewrites its comments and text.
        /// Returns true when any note was selected, which tells MouseClick to stop. A selected
        /// annotation must have a LineAnnotation in Tag whose own Tag is a CAnnotation.
        /// </summary>
        public bool CheckAnnotationSelected()
        {
            bool bChecked = false;
            Annotation aToDelete = null;
            string sName = "";

            foreach (Annotation a in chart1.Annotations)
            {
                if (a.IsSelected)
                {
                    bChecked = true;

                    EditAnnotation formEditAnnotation = new EditAnnotation();
                    LineAnnotation line = (LineAnnotation)a.Tag;
                    CAnnotation cAnnotation = (CAnnotation)line.Tag;
                    sName = cAnnotation.name;
                    // The record is looked up by name, so when names repeat the first record with
                    // that name is the one edited.
                    var item = Annotations.FirstOrDefault(x => x.name == cAnnotation.name);
                    formEditAnnotation.Set(cAnnotation.name, cAnnotation.comments);
                    DialogResult dialogResult = formEditAnnotation.ShowDialog();
                    if (dialogResult == DialogResult.Cancel)
                    {
                        break;
                    }
                    else if (dialogResult == DialogResult.Abort)
                    {
                        aToDelete = a;
                        break;
                    }
                    else
                    {
                        item.name = formEditAnnotation.GetName();
                        item.comments = formEditAnnotation.GetComments();
                        // Points the line back at the edited record and renames the line to match,
                        // keeping the "name" / "name" + "line" pairing that deletion relies on.
                        line.Tag = item;
                        line.Name = item.name + "line";
                        string strComments = "";

                        foreach (string str in item.comments)
                        {
                            strComments += str + Environment.NewLine;
                        }

                        a.Name = item.name;

                        // Callouts come from point-to-point notes and rectangles from ordinary
                        // notes; both show the same name-plus-comments text.
                        if ((a as CalloutAnnotation) != null)
                            (a as CalloutAnnotation).Text = item.name + Environment.NewLine + strComments;
                        else
                            (a as RectangleAnnotation).Text = item.name + Environment.NewLine + strComments;

                    }
                }
            }

            // Deletion waits until after the loop, because removing from chart1.Annotations during
            // its foreach would break the enumeration. The record, the note and its line are all
            // found by name.
            if (aToDelete != null)
            {
                Annotations.Remove(Annotations.FirstOrDefault(x => x.name == sName));
                chart1.Annotations.Remove(chart1.Annotations.FirstOrDefault(x => x.Name == sName));
                chart1.Annotations.Remove(chart1.Annotations.FirstOrDefault(x => x.Name == sName + "line"));
            }

            return bChecked;
        }

        /// <summary>
        /// With create true, e's pixel position becomes axis values, the point is snapped, default
        /// comments are built, SaveAnnotation is shown and, on OK, a record and a box note are
        /// added. With create false, x_in/y_in are used as axis values and the comment list is
        /// returned without any dialog. The create-true path always returns null.
        /// </summary>
        public List<string> CreateAnnotation(object sender, MouseEventArgs e, bool create = true, double x_in = 0, double y_in = 0)
        {
            try
            {
                if (Form_Dashboard.bFirst) return null;

                ChartArea ca = chart1.ChartAreas[0];
                Axis ax = ca.AxisX;
                Axis ay = ca.AxisY;

                // The first area's axes convert pixels, so notes are always placed in its
                // coordinates.
                double x = create ? ax.PixelPositionToValue(e.X) : x_in;
                double y = create ? ay.PixelPositionToValue(e.Y) : y_in;

                DataPoint bestPoint = null;

                List<string> comments = new List<string>();

                // Collects each series' point nearest in X, for the nearest-in-Y pass below.
                Dictionary<string, DataPoint> d = new Dictionary<string, DataPoint>();

                foreach (CSensor l_sensor in dSensors.Values)
                {
                    Series serie = chart1.Series[l_sensor.SensorName];
                    if (serie.Points.Any())
                    {
                        double valxT = x;
                        // For each series this takes the point nearest in X; ties go to the
                        // earlier point. A point with no value (NaN) is no candidate for the anchor.
                        var i = serie.Points.Select((point, idx) => new { delta = Math.Abs(point.XValue - valxT), i = idx }).OrderBy(z => z.delta).First().i;
                        bestPoint = serie.Points[i];

                        if (!double.IsNaN(bestPoint.YValues[0]))
                            d[l_sensor.SensorName] = bestPoint;
                    }
                }

                double valyT = y;
                // Among the collected points, takes the smallest |Y − y|, then the first point in
                // d with that gap. Candidates at Y 3.0 and 7.5 with y = 5 give gaps 2.0 and 2.5,
                // so the 3.0 point becomes the anchor.
                var nearestDelta = d.Values.Select((p, idx) => new { delta = Math.Abs(p.YValues[0] - valyT), i = idx }).OrderBy(z => z.delta).First().delta;
                foreach (var p in d.Values)
                {
                    if (nearestDelta == Math.Abs(p.YValues[0] - valyT))
                    {
                        bestPoint = p;
                        break;
                    }
                }

                // Has to be at the end, after all is said and done!!!!!! 
                foreach (CSensor l_sensor in dSensors.Values)
                {
                    // Every series that has points adds two lines, its display name and its value
                    // at the nearest X formatted to two decimals, e.g. "Value: 12.35" plus the
                    // units. A NaN value is listed too, and a sensor with no Wrapper throws, which
                    // makes the method return null.
                    Series serie = chart1.Series[l_sensor.SensorName];
                    if (serie.Points.Any())
                    {
                        double valxT = x;
                        var i = serie.Points.Select((point, idx) => new { delta = Math.Abs(point.XValue - valxT), i = idx }).OrderBy(z => z.delta).First().i;

                        comments.Add(l_sensor.SensorNewName != null ? l_sensor.SensorNewName : l_sensor.SensorName);
                        comments.Add("Value: " + string.Format("{0:N2}", serie.Points[i].YValues[0]) + " " + l_sensor.Wrapper.Units);
                    }
                }

                // If no series has points, bestPoint is null here, the exception is caught and the
                // method returns null.
                // It returns null as well when every series' nearest point at x is NaN: d is then
                // empty and First() above throws.
                string TimeStamp = "TimeStamp: " + DateTime.FromOADate(bestPoint.XValue).ToString("yyyy-MM-dd HH:mm:ss");
                // The final order is the time stamp, a blank line, then the name and value pairs.
                comments.Insert(0, "");
                comments.Insert(0, TimeStamp);
                if (create == false)
                {
                    return comments;
                }

                SaveAnnotation saveAnnotation = new SaveAnnotation();
                saveAnnotation.SetComments(comments);
                // Cancelling the dialog creates nothing.
                if (saveAnnotation.ShowDialog() != DialogResult.OK) return null;

                string name = saveAnnotation.GetName();
                List<string> savedComments = saveAnnotation.GetComments();

                // Type 0 marks a box note: the box sits at the clicked position and the anchor on
                // the snapped point.
                CAnnotation ann = new CAnnotation(x, y, bestPoint.XValue, bestPoint.YValues[0], name, savedComments, 0);

                Annotations.Add(ann);
                CreateAnnotationFromCoordinates(x, y, bestPoint.XValue, bestPoint.YValues[0], name, savedComments, ann);
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Snaps as CreateAnnotation does: nearest in X per series, then nearest in Y among those,
        /// leaving out a series whose nearest point has no value (NaN). Returns null while bFirst
        /// is set, when no series has a valued point there, or on any error.
        /// </summary>
        public DataPoint GetNearest(double valx, double valy)
        {
            try
            {
                if (Form_Dashboard.bFirst) return null;

                double x = valx;
                double y = valy;

                DataPoint bestPoint = null;

                Dictionary<string, DataPoint> d = new Dictionary<string, DataPoint>();

                foreach (CSensor l_sensor in dSensors.Values)
                {
                    Series serie = chart1.Series[l_sensor.SensorName];
                    if (serie.Points.Any())
                    {
                        double valxT = x;
                        var i = serie.Points.Select((point, idx) => new { delta = Math.Abs(point.XValue - valxT), i = idx }).OrderBy(z => z.delta).First().i;
                        bestPoint = serie.Points[i];

                        if (!double.IsNaN(bestPoint.YValues[0]))
                            d[l_sensor.SensorName] = bestPoint;
                    }
                }

                double valyT = y;
                var nearestDelta = d.Values.Select((p, idx) => new { delta = Math.Abs(p.YValues[0] - valyT), i = idx }).OrderBy(z => z.delta).First().delta;
                foreach (var p in d.Values)
                {
                    if (nearestDelta == Math.Abs(p.YValues[0] - valyT))
                    {
                        bestPoint = p;
                        break;
                    }
                }

                return bestPoint;
            }
            catch
            {
            }

            return null;
        }



        /// <summary>
        /// Adds a box note at (X, Y) in axis values, anchored at (pX, pY), and a line from the
        /// anchor to the box. The box's Tag ends up as the line and the line's Tag as the record,
        /// the chain that editing and dragging follow.
        /// </summary>
        public void CreateAnnotationFromCoordinates(double X, double Y, double pX, double pY, string name, List<string> comments, CAnnotation ann)
        {
            ChartArea ca = chart1.ChartAreas[0];
            Axis ax = ca.AxisX;
            Axis ay = ca.AxisY;

            double x = X;
            double y = Y;

            RectangleAnnotation myRectAnnotation = new RectangleAnnotation();
            myRectAnnotation.AxisX = ax;
            myRectAnnotation.AxisY = ay;
            myRectAnnotation.AnchorDataPoint = new DataPoint(0, 0);
            myRectAnnotation.AnchorX = pX;
            myRectAnnotation.AnchorY = pY;
            myRectAnnotation.X = x;
            myRectAnnotation.Y = y;
            myRectAnnotation.Name = name;
            myRectAnnotation.ForeColor = Color.White;
            myRectAnnotation.BackColor = Color.FromArgb(44, 60, 77);

            string strComments = "";

            foreach (string str in comments)
            {
                strComments += str + Environment.NewLine;
            }

            // The text is the name, then one line per comment, as in the other note builders.
            myRectAnnotation.Text = name + Environment.NewLine + strComments;

            myRectAnnotation.BringToFront();

            myRectAnnotation.AllowSelecting = true;
            myRectAnnotation.AllowMoving = true;
            myRectAnnotation.AllowAnchorMoving = true;
            myRectAnnotation.SmartLabelStyle.Enabled = true;
            myRectAnnotation.Tag = ann;

            chart1.Annotations.Add(myRectAnnotation);

            //Line
            LineAnnotation pathAnnotation = new LineAnnotation();
            pathAnnotation.Name = myRectAnnotation.Name + "line";
            pathAnnotation.AxisX = ax;
            pathAnnotation.AxisY = ay;
            pathAnnotation.LineColor = Color.LightGray;
            // The line starts at the anchor. With IsSizeAlwaysRelative false, Width and Height are
            // axis-value deltas that reach the box corner: anchor (100, 2) and box (105, 4) give
            // width 5 and height 2.
            pathAnnotation.X = myRectAnnotation.AnchorX;
            pathAnnotation.Y = myRectAnnotation.AnchorY;
            pathAnnotation.StartCap = LineAnchorCapStyle.Arrow;
            pathAnnotation.IsSizeAlwaysRelative = false;
            pathAnnotation.Width = x - pathAnnotation.X;
            pathAnnotation.Height = y - pathAnnotation.Y;
            pathAnnotation.Tag = ann;
            // Replaces the record set above, so the box reaches its record only through the line.
            myRectAnnotation.Tag = pathAnnotation;
            chart1.Annotations.Add(pathAnnotation);
            myRectAnnotation.BringToFront();
        }

        private void Chart1_Zoom(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same steps as ResetZoomX: every area's X and Y zoom history is dropped, the zoom flags
        /// and counter are reset, and fixed intervals and offsets on every axis go back to
        /// automatic.
        /// </summary>
        public void BeforeZoomResetClick()
        {
            foreach (ChartArea cArea in chart1.ChartAreas)
            {
                if (cArea.AxisX.ScaleView.IsZoomed)
                {
                    cArea.AxisX.ScaleView.ZoomReset(0);
                }
                if (cArea.AxisY.ScaleView.IsZoomed)
                {
                    cArea.AxisY.ScaleView.ZoomReset(0);
                }

                Form_Dashboard.bZoomIn = Form_Dashboard.bZoomOut = false;
                numberOfZoom = 0;

                foreach (Axis axis in cArea.Axes)
                {
                    axis.Interval = 0;
                    axis.IntervalOffset = 0;
                    axis.LabelStyle.IntervalOffset = 0;
                    axis.MajorGrid.IntervalOffset = 0;
                    axis.MajorTickMark.IntervalOffset = 0;
                    axis.MinorGrid.IntervalOffset = 0;
                    axis.MinorTickMark.IntervalOffset = 0;
                }
            }
        }

        /// <summary>
        /// Holds the sensor lock so the reset does not interleave with code that takes the same
        /// lock. Every series is disabled while the zoom and pan reset, then each one's Enabled is
        /// restored from the snapshot by name. ResetPan needs ParentF to be set.
        /// </summary>
        public void ResetZoomExtended()
        {
            lock (CSensor._lockerSensor)
            {
                var dPrevState = chart1.Series.ToDictionary(x => x.Name, x => x.Enabled);

                chart1.SuspendLayout();
                chart1.Series.ToList().ForEach(x => x.Enabled = false);
                ResetZoom();
                ResetPan();
                chart1.ResumeLayout();

                chart1.Series.ToList().ForEach(x => x.Enabled = dPrevState[x.Name]);
            }
        }

        public void ResetPan()
        {
            Pan = TypeZoomPanNone.None;
            SetPan();
        }

        void ResetZoom()
        {
            // While no test is loaded, X is set to run from the test start to the start plus the
            // elapsed time rounded up to Secs2Reload: 7.5 min elapsed with 300 gives
            // ceil(450/300)·300 = 600 s, a ten-minute span. With a test loaded, the X limits are
            // left as they are.
            DateTime dt = Form_Dashboard.dtStartTest;

            if (!Form_Dashboard.TestLoaded)
            {
                foreach (ChartArea cArea in chart1.ChartAreas)
                {
                    // The comparisons skip writes when the limits already hold these values.
                    if (cArea.AxisX.Minimum != dt.ToOADate())
                    {
                        cArea.AxisX.Minimum = dt.ToOADate();
                    }

                    int secs = (int)Math.Ceiling(DateTime.Now.Subtract(Form_Dashboard.dtStartTest).TotalSeconds / Secs2Reload) * Secs2Reload;

                    if (cArea.AxisX.Maximum != dt.AddSeconds(secs).ToOADate())
                    {
                        cArea.AxisX.Maximum = dt.AddSeconds(secs).ToOADate();
                    }
                }
            }

            ResetZoomX();
        }

        /// <summary>
        /// Drops all zoom levels on every area's X and Y views and returns every axis interval and
        /// offset to automatic.
        /// </summary>
        public void ResetZoomX()
        {
            foreach (ChartArea cArea in chart1.ChartAreas)
            {
                if (cArea.AxisX.ScaleView.IsZoomed)
                {
                    cArea.AxisX.ScaleView.ZoomReset(0);
                }
                if (cArea.AxisY.ScaleView.IsZoomed)
                {
                    cArea.AxisY.ScaleView.ZoomReset(0);
                }

                // Static flags shared with the dashboard; they are cleared once for each area.
                Form_Dashboard.bZoomIn = Form_Dashboard.bZoomOut = false;
                numberOfZoom = 0;

                foreach (Axis axis in cArea.Axes)
                {
                    axis.Interval = 0;
                    axis.IntervalOffset = 0;
                    axis.LabelStyle.IntervalOffset = 0;
                    axis.MajorGrid.IntervalOffset = 0;
                    axis.MajorTickMark.IntervalOffset = 0;
                    axis.MinorGrid.IntervalOffset = 0;
                    axis.MinorTickMark.IntervalOffset = 0;
                }
            }
        }

        public void SetHideTemp()
        {
            SetLabels();
        }

        /// <summary>
        /// Clears both the record list and every chart annotation, including the horizontal lines
        /// from AddAnnotation.
        /// </summary>
        public void ClearAnnotations()
        {
            Annotations.Clear();
            try
            {
                chart1.Annotations.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Draws a red, endless horizontal line at Y = val in the first area. It has no Tag and no
        /// record, so it is not part of the note bookkeeping.
        /// </summary>
        public void AddAnnotation(double val)
        {
            if (Form_Dashboard.bFirst) return;

            HorizontalLineAnnotation line = new HorizontalLineAnnotation
            {
                AxisX = chart1.ChartAreas[0].AxisX,
                AxisY = chart1.ChartAreas[0].AxisY,
                IsSizeAlwaysRelative = false,
                AnchorY = val
            };

            line.IsInfinitive = true;
            line.ClipToChartArea = chart1.ChartAreas[0].Name;
            line.LineColor = Color.Red;
            line.LineWidth = 2;
            chart1.Annotations.Add(line);
        }

        protected virtual void OnLoadVal(LoadValEventArgs e)
        {
            LoadVal?.Invoke(this, e);
        }

        /// <summary>
        /// Raised while the user drags a box note or its anchor. Callouts are skipped, so
        /// point-to-point notes are not reworked. The linked line is moved so it still joins the
        /// anchor to the box, the record takes the new coordinates, and the text is rebuilt from
        /// the values at the new anchor.
        /// </summary>
        private void chart1_AnnotationPositionChanging(object sender, AnnotationPositionChangingEventArgs e)
        {
            if (sender is CalloutAnnotation)
                return;
            Annotation annotation = (Annotation)sender;
            Annotation line = (Annotation)annotation.Tag;

            // After an anchor move the line's start follows the anchor; after a box move only its
            // size changes.
            if (!double.IsNaN(e.NewAnchorLocationX)) //Only line annotation will have this coordinate!
            {
                line.X = annotation.AnchorX;
                line.Y = annotation.AnchorY;
            }

            // The line's end stays on the box corner: with the line at (100, 2) and the box moved
            // to (108, 5), the width becomes 8 and the height 3.
            line.Width = annotation.X - line.X;
            line.Height = annotation.Y - line.Y;

            CAnnotation annTag = (CAnnotation)line.Tag;
            annTag.pX = annotation.AnchorX;
            annTag.pY = annotation.AnchorY;
            annTag.X = annotation.X;
            annTag.Y = annotation.Y;
            // The note text is rebuilt from the values nearest the new anchor, which replaces
            // comments the user typed; when no values are found the comments stay.
            annTag.comments = CreateAnnotation(sender, null, false, annotation.AnchorX, annotation.AnchorY) ?? annTag.comments;

            // The rebuilt text keeps the record's name as its first line.
            string strComments = "";
            foreach (string str in annTag.comments)
            {
                strComments += str + Environment.NewLine;
            }

            (annotation as RectangleAnnotation).Text = annTag.name + Environment.NewLine + strComments;
        }

        /// <summary>
        /// Clears the pressed state and removes any "Point2Point" series. A left release in
        /// point-to-point mode snaps the press and release points to readings, builds a summary,
        /// restores the cursor settings for the current Pan and asks for a name. On OK it adds a
        /// type-1 record and draws the callout and line.
        /// </summary>
        private void chart1_MouseUp(object sender, MouseEventArgs e)
        {
            MouseDowned = false;
            try
            {
                if (chart1.Series.FirstOrDefault(x => x.Name == "Point2Point") != null)
                {
                    Series s = chart1.Series["Point2Point"];
                    chart1.Series.Remove(s);
                }
            }
            catch { }           
            if (Form_Dashboard.CalculationChannelMode && e.Button == MouseButtons.Left)
            {
                XC2 = chart1.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X);
                YC2 = chart1.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y);

                DataPoint p2p = GetNearest(XC1, YC1);
                DataPoint p2p2 = GetNearest(XC2, YC2);

                // If either end finds no point, the method returns here: point-to-point mode stays
                // on and the cursors remain disabled from mouse-down.
                if (p2p == null || p2p2 == null)
                {
                    return;
                }

                // A measurement that snapped both ends ends point-to-point mode, whether or not
                // the dialog is later confirmed.
                Form_Dashboard.CalculationChannelMode = false;

                List<string> comments = new List<string>();
                comments.Add("Value 1st Point: " + string.Format("{0:N2}", p2p.YValues[0]) + " " + COptions.PressureUnits);
                // The difference is second minus first: 4.00 then 6.50 gives "Difference: 2.50".
                comments.Add("Value 2nd Point: " + string.Format("{0:N2}", p2p2.YValues[0]) + " " + COptions.PressureUnits);
                //Add diff
                comments.Add("Difference: " + string.Format("{0:N2}", p2p2.YValues[0] - p2p.YValues[0]) + " " + COptions.PressureUnits);

                string TimeStamp = "TimeStamp 1st Point: " + DateTime.FromOADate(p2p.XValue).ToString("yyyy-MM-dd HH:mm:ss");
                string TimeStamp2 = "TimeStamp 2nd Point: " + DateTime.FromOADate(p2p2.XValue).ToString("yyyy-MM-dd HH:mm:ss");

                // The final order is both time stamps, a blank line, then the two values and their
                // difference.
                comments.Insert(0, "");
                comments.Insert(0, TimeStamp2);
                comments.Insert(0, TimeStamp);

                SaveAnnotation saveAnnotation = new SaveAnnotation();
                saveAnnotation.SetComments(comments);

                // Puts back the settings that mouse-down turned off, following Pan as SetPan does
                // and also covering Y zooming. This happens before the modal dialog, so cancelling
                // still leaves the chart usable.
                chart1.ChartAreas[0].CursorX.IsUserEnabled = Pan == TypeZoomPanNone.Zoom;
                chart1.ChartAreas[0].CursorY.IsUserEnabled = Pan == TypeZoomPanNone.Zoom;
                chart1.ChartAreas.ToList().ForEach(ca =>
                {
                    ca.CursorX.IsUserSelectionEnabled = Pan == TypeZoomPanNone.Zoom;
                    ca.CursorY.IsUserSelectionEnabled = Pan == TypeZoomPanNone.Zoom;
                    ca.AxisX.ScaleView.Zoomable = Pan == TypeZoomPanNone.Zoom;
                    ca.AxisX.ScrollBar.IsPositionedInside = Pan == TypeZoomPanNone.Zoom;
                    ca.AxisY.ScaleView.Zoomable = Pan == TypeZoomPanNone.Zoom;
                    ca.AxisY.ScrollBar.IsPositionedInside = Pan == TypeZoomPanNone.Zoom;
                });

                if (saveAnnotation.ShowDialog() != DialogResult.OK) return;

                string name = saveAnnotation.GetName();
                List<string> savedComments = saveAnnotation.GetComments();

                // A type-1 record holds the first point as X/Y and the second as pX/pY.
                CAnnotation ann = new CAnnotation(p2p.XValue, p2p.YValues[0], p2p2.XValue, p2p2.YValues[0], name, savedComments,1);

                Annotations.Add(ann);
                AddP1P2Annotation(p2p, p2p2, name, savedComments,ann);
            }
        }

        private void annotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_Dashboard.CalculationChannelMode = false;
            // CreateAnnotation only reads the event's X and Y, so the button and click count
            // passed here have no effect; the note is placed at the right-clicked pixel.
            CreateAnnotation(sender, new MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, firstPoint.X, firstPoint.Y, 0));
        }

        private void point2pointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Arms point-to-point mode: the next left press and release on the chart set the two
            // ends.
            Form_Dashboard.CalculationChannelMode = true;
        }

        private void AdjustAxisIntervalForAllAxes()
        {
            foreach (Axis ax in chart1.ChartAreas[0].Axes)
                        AdjustAxisIntervalOffset(ax);
            
        }

        /// <summary>
        /// Picks a round interval that gives about ten divisions across the current view, choosing
        /// 1, 2, 2.5 or 5 times a power of ten, and an offset that lines marks up with its
        /// multiples. For a view of 12..49, the raw interval 3.7 becomes 5; 5·(int)(12/5) = 10, so
        /// the offset is 10 − 12 = −2.
        /// </summary>
        private void AdjustAxisIntervalOffset(Axis axis)
        {
            // Ideal intervals are 1, 2, 2.5 and 5
            double[] intervals = new double[] { 1.0, 2.0, 2.5, 5.0 };
            double idealInterval = 1;
            double relativeInterval = 0.0;


            // Minimum and Maximum are accessible via the ScaleView
            double min = axis.ScaleView.ViewMinimum;
            double max = axis.ScaleView.ViewMaximum;

            int interval_number = 10;
            relativeInterval = (max - min) / interval_number;

            // The cast truncates toward zero: a raw 0.037 has log10 −1.43, so pow is −1 and the
            // value 0.37. The check below then makes it pow −2 and 3.7.
            int pow = (int)Math.Log10(relativeInterval);
            relativeInterval /= Math.Pow(10, pow);

            // Normalize the interval between 0.5 and 5
            if (relativeInterval < 0.5)
            {
                pow--;
                relativeInterval *= 10;
            }
            else if (relativeInterval > 5)
            {
                pow++;
                relativeInterval *= 0.1;
            }

            // Find best match interval among ideal intervals
            for (int i = 0; i < intervals.Length; i++)
            {
                // After the normalization the value is at most 5, so the loop always finds a
                // match.
                if (intervals[i] >= relativeInterval)
                {
                    idealInterval = intervals[i] * Math.Pow(10, pow);
                    break;
                }
            }

            double idealMin = idealInterval * (int)(min / idealInterval);
            double intervalOffset = 0;

            // Offset should be applied to previous interval
            // Left shift by one if ideal interval is bigger than Minimum
            if (idealMin > min) idealMin -= idealInterval;

            intervalOffset = idealMin - min;

            axis.Interval = idealInterval;

            axis.IntervalOffset = intervalOffset;
            // The minor tick offset is the major offset reduced modulo the minor tick interval.
            double minorTickOffset = intervalOffset - axis.MinorTickMark.Interval * (int)(intervalOffset / axis.MinorTickMark.Interval);
            axis.MajorTickMark.IntervalOffset = intervalOffset;
            axis.MinorTickMark.IntervalOffset = minorTickOffset;
        }

        /// <summary>
        /// Applies Pan: only Zoom enables cursors, selection and X zooming. The Y cursor and X
        /// cursor flags are set on the first area, while selection and zoom are set on every area.
        /// It also clears the pressed state and reports the mode to ParentF.
        /// </summary>
        public void SetPan()
        {
            MouseDowned = false;
            chart1.ChartAreas[0].CursorX.IsUserEnabled = Pan == TypeZoomPanNone.Zoom;
            chart1.ChartAreas[0].CursorY.IsUserEnabled = Pan == TypeZoomPanNone.Zoom;
            foreach (ChartArea ca in chart1.ChartAreas)
            {
                ca.CursorX.IsUserSelectionEnabled = Pan == TypeZoomPanNone.Zoom;
                ca.CursorY.IsUserSelectionEnabled = Pan == TypeZoomPanNone.Zoom;
                ca.AxisX.ScaleView.Zoomable = Pan == TypeZoomPanNone.Zoom;
                ca.AxisX.ScrollBar.IsPositionedInside = Pan == TypeZoomPanNone.Zoom;
            }

            ParentF.SetTypeZoomPanNone(Pan);
        }

        /// <summary>
        /// Remembers a right-click position, then hit-tests. A click on axis labels or a title
        /// opens a scale dialog: FormScaleX for X with any button, or FormScale for Y with the left
        /// button. Other presses pick an area and start a point-to-point measurement or a pan.
        /// Errors are swallowed.
        /// </summary>
        private void chart1_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The context menu's handlers place notes at the right-clicked pixel.
                if (e.Button == MouseButtons.Right) firstPoint = e.Location;
                HitTestResult r = chart1.HitTest(e.X, e.Y);
                ChartArea area = null;
                if (r.ChartElementType == ChartElementType.AxisLabels || r.ChartElementType == ChartElementType.AxisTitle)
                {
                    if (r.Axis.AxisName.ToString() == "X")
                    {
                        FormScaleX scaleXDialog = new FormScaleX();
                        if (scaleXDialog.ShowDialog() == DialogResult.OK)
                        {
                            COptions.XAxis = scaleXDialog.GetScale();
                            SetAxisXHourFormat();
                        }
                        return;
                    }

                    if (e.Button == MouseButtons.Right)
                    {
                        return;
                    }
                    FormScale frm = new FormScale(Form_Dashboard.Work_Mode != Form_Dashboard.WorkMode.Normal);                    

                    double yMax = 0; double yMin = 0;
                    try
                    {
                        // Prefills the dialog with the larger of the two Y maxima, with NaN read
                        // as 0: a NaN Y maximum and a Y2 maximum of 8 give 8.
                        yMax = Math.Max(GetDoubleOrZeroIfNan(r.ChartArea.AxisY.Maximum), GetDoubleOrZeroIfNan(r.ChartArea.AxisY2.Maximum));
                        // An unset secondary minimum leaves the primary one, which may be negative.
                        yMin = double.IsNaN(r.ChartArea.AxisY2.Minimum) ? GetDoubleOrZeroIfNan(r.ChartArea.AxisY.Minimum)
                            : Math.Max(GetDoubleOrZeroIfNan(r.ChartArea.AxisY.Minimum), GetDoubleOrZeroIfNan(r.ChartArea.AxisY2.Minimum));
                    }
                    catch { }
                    Color? defaultColor = r.ChartArea.AxisY.LineColor;
                    try
                    {
                        // A non-default area name holds the sensor key after the prefixes are
                        // removed, e.g. "CA_AxY_CAs_P1" → "CAs_P1" → "P1". Areas made by
                        // AddChartArea are named by key and pass through unchanged.
                        if (r.ChartArea.Name != "ChartArea1")
                        {
                            string areaName = r.ChartArea.Name.Replace("CA_AxY_CAs_", "CAs_").Replace("CAs_", "");
                            if (dSensors.ContainsKey(areaName))
                            {
                                defaultColor = dSensors[areaName].mColor;
                            }
                        }
                        else
                        {
                            // The default area offers the color of the first series drawn in it,
                            // or no color when none is.
                            var serie = chart1.Series.FirstOrDefault(x => x.ChartArea == "ChartArea1");
                            if (serie == null)
                            {
                                defaultColor = null;
                            }
                            else
                            {
                                if (dSensors.ContainsKey(serie.Name))
                                {
                                    defaultColor = dSensors[serie.Name].mColor;
                                }
                            }
                        }
                    }
                    catch { }
                    
                    frm.SetAll(yMax, yMin, defaultColor);

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Tuple<bool, double, double> scale = frm.GetScale();
                        Color? col = frm.GetColor();

                        SetChartColorsFromFormScale(r, col);

                        // A null scale or Item1 true means automatic, which sets every limit below
                        // to NaN.
                        bool bAuto = scale == null || scale.Item1;
                        // The last manual range is saved only for a single-area chart outside a
                        // loaded test; SetSensors applies it again later.
                        if (chart1.ChartAreas.Count == 1 && !Form_Dashboard.UsingTest)
                        {
                            Form_Dashboard.LastYMax = bAuto ? Double.NaN : scale.Item2;
                            Form_Dashboard.LastYMin = bAuto ? Double.NaN : scale.Item3;
                        }

                        // For a "CA_" axis area, the matching "CAs_" area gets the same limits, so
                        // both stay in step.
                        if (r.ChartArea.Name.StartsWith("CA_"))
                        {
                            string areaName = r.ChartArea.Name.Replace("CA_AxY_CAs_", "CAs_");
                            ChartArea ca = chart1.ChartAreas.FirstOrDefault(x => x.Name == areaName);
                            if (ca != null)
                            {
                                ca.AxisY.Maximum = bAuto ? Double.NaN : scale.Item2;
                                ca.AxisY.Minimum = bAuto ? Double.NaN : scale.Item3;
                                ca.AxisY2.Maximum = bAuto ? Double.NaN : scale.Item2;
                                ca.AxisY2.Minimum = bAuto ? Double.NaN : scale.Item3;
                                ca.RecalculateAxesScale();
                            }
                        }

                        r.ChartArea.AxisY.Maximum = bAuto ? Double.NaN : scale.Item2;
                        r.ChartArea.AxisY.Minimum = bAuto ? Double.NaN : scale.Item3;
                        r.ChartArea.AxisY2.Maximum = bAuto ? Double.NaN : scale.Item2;
                        r.ChartArea.AxisY2.Minimum = bAuto ? Double.NaN : scale.Item3;
                        r.ChartArea.RecalculateAxesScale();
                    }
                    return;
                }
                // In split mode the area under the pointer is used, and a press outside any area
                // leaves it null, which throws into the catch. Otherwise, with several areas, the
                // area of the first visible-colored series is used, or ChartArea1; with one area,
                // that area.
                area = Form_Dashboard.CalculationSplitted ? r.ChartArea :
                    (chart1.ChartAreas.Count > 1 ?
                    chart1.ChartAreas[chart1.Series.FirstOrDefault(x => x.Color != Color.Transparent)?.ChartArea ?? "ChartArea1"] :
                    chart1.ChartAreas[0]);

                // Turns off cursors, selection and zooming on every area so the drag does not
                // start a zoom, then records the first end in that area's values.
                if (Form_Dashboard.CalculationChannelMode && e.Button == MouseButtons.Left)
                {
                    chart1.ChartAreas.ToList().ForEach(ca =>
                    {
                        ca.CursorX.IsUserEnabled = false;
                        ca.CursorX.IsUserSelectionEnabled = false;
                        ca.CursorY.IsUserEnabled = false;
                        ca.CursorY.IsUserSelectionEnabled = false;
                        ca.AxisX.ScaleView.Zoomable = false;
                        ca.AxisX.ScrollBar.IsPositionedInside = false;
                        ca.AxisY.ScaleView.Zoomable = false;
                        ca.AxisY.ScrollBar.IsPositionedInside = false;
                    });

                    XC1 = area.AxisX.PixelPositionToValue(e.Location.X);
                    YC1 = area.AxisY.PixelPositionToValue(e.Location.Y);
                    this.MouseDowned = true;

                }
                else if (Pan == TypeZoomPanNone.Pan)
                {
                    // Records the pointer's value on all four axes as the pan's fixed reference.
                    this.MouseDowned = true;

                    XStart = area.AxisX.PixelPositionToValue(e.Location.X);
                    YStart = area.AxisY.PixelPositionToValue(e.Location.Y);
                    X2Start = area.AxisX2.PixelPositionToValue(e.Location.X);
                    Y2Start = area.AxisY2.PixelPositionToValue(e.Location.Y);
                }
            }
            catch(Exception ex)
            {
                                    
            }
        }

        /// <summary>
        /// Strips the "CA_AxY_CAs_", "CAs_" and "ChartArea-" parts from the area name and recolors
        /// the first sensor whose SensorName or SensorNewName matches. It then reapplies its
        /// visibility and tells the dashboard's graph selection. If none matches on ChartArea1, the
        /// first series in that area is recolored instead. A null color does nothing, and errors
        /// are swallowed.
        /// </summary>
        private void SetChartColorsFromFormScale(HitTestResult r, Color? col)
        {
            try
            {
                if (col == null)
                {
                    return;
                }
                bool bColored = false;

                string areaName = r.ChartArea.Name.Replace("CA_AxY_CAs_", "CAs_").Replace("CAs_", "").Replace("ChartArea-", "");
                foreach (string k in dSensors.Keys)
                {
                    if (dSensors[k].SensorName == areaName || dSensors[k].SensorNewName == areaName)
                    {
                        dSensors[k].mColor = col.Value;
                        SetVisible(k, dSensors[k].Enabled);
                        (this.ParentForm as Form_Dashboard).GetGraphSelection().SetColor(k, col.Value);
                        bColored = true;
                        break;
                    }
                }
                if (!bColored && r.ChartArea.Name == "ChartArea1")
                {
                    var s = chart1.Series.FirstOrDefault(x => x.ChartArea == "ChartArea1");
                    string key = s.Name;
                    dSensors[key].mColor = col.Value;
                    SetVisible(key, dSensors[key].Enabled);
                    (this.ParentForm as Form_Dashboard).GetGraphSelection().SetColor(key, col.Value);
                }
            }
            catch { }
        }

        /// <summary>
        /// Reads an unset (NaN) axis limit as 0 for the dialog's starting values.
        /// </summary>
        private double GetDoubleOrZeroIfNan(double d)
        {
            if (double.IsNaN(d))
            {
                return 0;
            }
            return d;
        }

        private void chart1_AxisViewChanged(object sender, ViewEventArgs e)
        {
            try
            {
                if (e.Axis.AxisName.ToString() == "X")
                {
                    var areaSeries = dSeries.Where(x => x.Value.ChartArea == e.ChartArea.Name);
                    DoAxisViewChanges(areaSeries, e);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The handler detaches itself on entry and reattaches on every exit path, including the
        /// catch. Any new return added here must reattach it too, or panning stops working for
        /// good. It scrolls only in Pan mode while a button is held.
        /// </summary>
        private void chart1_MouseMove(object sender, MouseEventArgs e)
        {
            chart1.MouseMove -= chart1_MouseMove;

            try
            {
                // In point-to-point mode a move without a press returns here; with a press it goes
                // on to the Pan check, which returns unless Pan is set.
                if (Form_Dashboard.CalculationChannelMode)
                {
                    if (!MouseDowned)
                    {
                        chart1.MouseMove += chart1_MouseMove;
                        return;
                    }
                }
                if (Pan != TypeZoomPanNone.Pan)
                {
                    chart1.MouseMove += chart1_MouseMove;
                    return;
                }
                if (!MouseDowned)
                {
                    chart1.MouseMove += chart1_MouseMove;
                    return;
                }
                HitTestResult r = chart1.HitTest(e.X, e.Y);
                // Chooses which areas to scroll. With one area, that area. With several and no
                // "CAs_" area, the area under the pointer, or all of them when it is over none.
                // With "CAs_" areas, every area but the first.
                List<ChartArea> tempAreas = (chart1.ChartAreas.Count > 1) ?
                                         (!chart1.ChartAreas.Any(area => area.Name.StartsWith("CAs_")) ?
                                         (r.ChartArea == null ?
                                         chart1.ChartAreas.ToList() : new List<ChartArea> { r.ChartArea })
                                         : chart1.ChartAreas.Skip(1).ToList())
                                         : new List<ChartArea> { chart1.ChartAreas.FirstOrDefault() };
                foreach (ChartArea ca in tempAreas)
                {
                    // Needs some series with more than two points; otherwise nothing scrolls.
                    Series s = chart1.Series.FirstOrDefault(ser => ser.Points.Count() > 2);
                    if (s == null)
                    {
                        chart1.MouseMove += chart1_MouseMove;
                        return;
                    }
                    double x = 0, x2 = 0, y = 0, y2 = 0;
                    try
                    {
                        Axis ax = ca.AxisX;
                        Axis ay = ca.AxisY;
                        x = ax.PixelPositionToValue(e.Location.X);
                        y = ay.PixelPositionToValue(e.Location.Y);
                        x2 = ca.AxisX2.PixelPositionToValue(e.Location.X);
                        y2 = ca.AxisY2.PixelPositionToValue(e.Location.Y);
                    }
                    catch (Exception ex)
                    {
                        chart1.MouseMove += chart1_MouseMove;
                        return;
                    }

                    // Only zoomed views move. With XStart at 100 and the pointer now at 103, the
                    // view shifts by −3, so the grabbed value comes back under the pointer.
                    // Because of that, the stored start values stay correct for the next move.
                    if (ca.AxisX.ScaleView.IsZoomed == true || ca.AxisY.ScaleView.IsZoomed == true)
                    {
                        double diffX = -x + XStart;
                        double diffY = -y + YStart;
                        double diffX2 = -x2 + X2Start;
                        double diffY2 = -y2 + Y2Start;

                        double vX = ca.AxisX.ScaleView.Position + diffX;
                        double vY = ca.AxisY.ScaleView.Position + diffY;
                        double vX2 = ca.AxisX2.ScaleView.Position + diffX2;
                        double vY2 = ca.AxisY2.ScaleView.Position + diffY2;

                        ca.AxisX.ScaleView.Scroll(vX);
                        ca.AxisY.ScaleView.Scroll(vY);
                        ca.AxisX2.ScaleView.Scroll(vX2);
                        ca.AxisY2.ScaleView.Scroll(vY2);
                    }
                }
            }
            catch
            {
            }
            chart1.MouseMove += chart1_MouseMove;
        }
        /// <summary>
        /// The background is applied to the chart and every area, but label and X2 grid colors only
        /// to the first area.
        /// </summary>
        public void SetColor(Color backgroundColor, Color labelsColor)
        {
            chart1.BackColor = backgroundColor;
            chart1.ChartAreas.ToList().ForEach(x => x.BackColor = backgroundColor);
            chart1.ChartAreas.FirstOrDefault().AxisX.LabelStyle.ForeColor = labelsColor;
            chart1.ChartAreas.FirstOrDefault().AxisX2.LabelStyle.ForeColor = labelsColor;
            chart1.ChartAreas.FirstOrDefault().AxisX2.MajorGrid.LineColor = labelsColor;
            chart1.ChartAreas.FirstOrDefault().AxisX2.MinorGrid.LineColor = labelsColor;
            chart1.ChartAreas.FirstOrDefault().AxisY.LabelStyle.ForeColor = labelsColor;
            chart1.ChartAreas.FirstOrDefault().AxisY2.LabelStyle.ForeColor = labelsColor;
        }


        /// <summary>
        /// Replaces DateTime axis label text with GetLocalizedX's output; errors keep the default
        /// label.
        /// </summary>
        private void Chart1_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            try
            {
                if (e.ElementType == ChartElementType.AxisLabels)
                {
                    if (e.ValueType == ChartValueType.DateTime || e.ValueType == ChartValueType.DateTimeOffset)
                    {
                        e.LocalizedValue = GetLocalizedX(e.Value);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// With XAxis 0 the label is whole seconds since dtStartTest, with 1 whole minutes, and
        /// otherwise the clock time in AxisXHourFormat. A point 95.7 s after the start reads "95"
        /// or "1"; the floor makes 0.5 s before the start read "-1".
        /// </summary>
        private string GetLocalizedX(double v)
        {
            int secs = 0;
            switch (COptions.XAxis)
            {
                case 0:
                    secs = (int)Math.Floor(DateTime.FromOADate(v).Subtract(Form_Dashboard.dtStartTest).TotalSeconds);
                    break;
                case 1:
                    secs = (int)Math.Floor(DateTime.FromOADate(v).Subtract(Form_Dashboard.dtStartTest).TotalMinutes);
                    break;
                default:
                    return DateTime.FromOADate(v).ToString(AxisXHourFormat);
            }
            return secs.ToString();
        }

        /// <summary>
        /// In multi-area mode, a double-click shows only the area under the pointer and only its
        /// first series in the legend, then sets MultiAreaOne so later double-clicks are ignored.
        /// </summary>
        private void chart1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (Form_Dashboard.Work_Mode != Form_Dashboard.WorkMode.MutiAreas || MultiAreaOne) return;
            foreach (var kvp in dSeries)
            {
                kvp.Value.IsVisibleInLegend = false;
            }

            foreach (ChartArea ca in chart1.ChartAreas)
            {
                if (ChartAreaClientRectangle(chart1, ca).Contains(e.Location))
                {
                    var dVisibleStates = new Dictionary<string, bool>();
                    chart1.ChartAreas.ToList().ForEach(x => dVisibleStates[x.Name] = x.Visible );
                    chart1.ChartAreas.ToList().ForEach(x => x.Visible = false);
                    ca.Visible = true;
                    var s = dSeries.Values.FirstOrDefault(x => x.ChartArea == ca.Name);
                    if (s != null)
                    {
                        s.IsVisibleInLegend = true;
                    }
                    MultiAreaOne = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Area positions are percentages of the chart: on an 800×600 chart, an area at X 10 % with
        /// width 40 % covers pixels 80 to 400.
        /// </summary>
        private RectangleF ChartAreaClientRectangle(Chart chart, ChartArea area)
        {
            RectangleF position = area.Position.ToRectangleF();
            float pw = chart.ClientSize.Width / 100f;
            float ph = chart.ClientSize.Height / 100f;
            return new RectangleF(pw * position.X, ph * position.Y, pw * position.Width, ph * position.Height);
        }

        /// <summary>
        /// Shows only enabled sensors in the legend. A key missing from dSeries throws, which ends
        /// the loop at that key.
        /// </summary>
        public void RecoverSelectedStateForLegends()
        {
            try
            {
                foreach (var key in dSensors.Keys)
                {
                    //Show items enabled in Legends ONLY
                    dSeries[key].IsVisibleInLegend = dSensors[key].Enabled;
                }
            }
            catch { }
        }

        /// <summary>
        /// Switches layout for the current Work_Mode. It leaves point-to-point and split modes,
        /// restores the legends, snapshots the enabled flags (making every area visible), rebuilds
        /// the areas with series updates suspended and sets Y to automatic. It then resets the
        /// mouse mode and writes the snapshot back, reapplying colors through SetChanges.
        /// </summary>
        public void SetWorkMode()
        {
            Form_Dashboard.CalculationChannelMode = false;
            Form_Dashboard.CalculationSplitted = false;           

            RecoverSelectedStateForLegends();

            KeepEnabledState();

            switch (Form_Dashboard.Work_Mode)
            {
                case Form_Dashboard.WorkMode.Normal:
                    chart1.Series.SuspendUpdates(); //Really need!
                    ToggleMultipleYAxes();
                    AutoAdjust();
                    chart1.Series.ResumeUpdates();
                    break;

                case Form_Dashboard.WorkMode.MutiAreas:
                    chart1.Series.SuspendUpdates(); //Really need!
                    SeparateChartAreas();
                    AutoAdjust();
                    chart1.Series.ResumeUpdates();
                    break;

                default: break;
            }

            Pan = TypeZoomPanNone.None;
            SetPan();

            SetEnabledState();
        }

        /// <summary>
        /// Under the dashboard lock, resets zoom, moves every series into ChartArea1, removes every
        /// other area, sets its layout back to automatic and clears the Y title. DoEvents handles
        /// pending messages before the lock is released.
        /// </summary>
        public void ToggleMultipleYAxes()
        {
            lock (Form_Dashboard._lockerSch)
            {
                chart1.SuspendLayout();
                ResetZoomExtended();

                {
                    var ch = chart1;

                    ch.Titles.Clear();

                    var ca = ch.ChartAreas["ChartArea1"];

                    ca.Position = new ElementPosition(15, 15, 80, 80);
                    ca.InnerPlotPosition = new ElementPosition(12, 3.8f, 64, 80);


                    foreach (var series in ch.Series)
                    {
                        series.ChartArea = "ChartArea1";
                    }

                    while (ch.ChartAreas.Count > 1)
                    {
                        ch.ChartAreas.RemoveAt(1);
                    }

                    ch.ChartAreas["ChartArea1"].Position.Auto = true;
                    ch.ChartAreas["ChartArea1"].InnerPlotPosition.Auto = true;

                    chart1.ChartAreas[0].AxisY.Title = "";
                    chart1.ChartAreas[0].AxisY.TitleForeColor = Color.DarkCyan;
                }

                GetChart().ResumeLayout(true);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Sets split mode. The first enabled sensor stays in ChartArea1 with a "name-units" title;
        /// every other sensor gets its own new area named after its series, visible only when
        /// enabled. With no enabled sensor, ChartArea1 is hidden and every sensor gets a new area.
        /// </summary>
        public void SeparateChartAreas()
        {
            Form_Dashboard.CalculationSplitted = true;
            ResetZoomExtended();
            var ch = chart1;
            ch.Titles.Clear();

            var ca = ch.ChartAreas["ChartArea1"];

            var firstSensorGroup = dSensors.FirstOrDefault(x => x.Value.Enabled);
            var firstSeries = dSeries.FirstOrDefault(x => x.Key == firstSensorGroup.Key);

            ch.ChartAreas[0].AxisY.Title = firstSensorGroup.Value?.SensorNewName + "-" + firstSensorGroup.Value?.Wrapper?.Units;
            ch.ChartAreas[0].AxisY.TitleForeColor = firstSeries.Value?.Color ?? Color.Transparent;
            ch.ChartAreas[0].Visible = firstSensorGroup.Value?.Enabled ?? false;

            // Sensor keys are unique, so each area built below holds exactly one series.
            var otherSensors = dSensors.Where(x => x.Key != firstSensorGroup.Key).ToDictionary(x => x.Key, x => x.Value);
            foreach (string sensorName in otherSensors.Keys)
            {
                var sensorSeries = dSeries.Where(x => sensorName == x.Key).Select(y => y.Value).ToList();

                bool visible = dSensors.Where(x => sensorName == x.Key).Any(y => y.Value.Enabled == true);

                ChartArea newArea = AddChartArea(sensorSeries.FirstOrDefault().Name);
                newArea.AxisY.Title = String.Join(", ", sensorSeries.Where(x => x.Color != Color.Transparent).Select(x => (x.Tag as CSensor).SensorNewName + "-" + (x.Tag as CSensor).Wrapper?.Units).ToList());
                newArea.AxisY.TitleForeColor = sensorSeries.FirstOrDefault(x => x.Color != Color.Transparent)?.Color ?? Color.Transparent;
                sensorSeries.ForEach(x => x.ChartArea = newArea.Name);
                newArea.Visible = visible;
            }
        }

        private void chart1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void chart1_PostPaint(object sender, ChartPaintEventArgs e)
        {
        }

        /// <summary>
        /// Creates an area styled like the first one, with label color, formats, cursor and zoom
        /// settings copied from it. Its X range runs from the test start, or from the earliest
        /// reading when the start is after the last reading, to that start plus the elapsed time
        /// rounded up to Secs2Reload. The area is added to the chart and returned.
        /// </summary>
        private ChartArea AddChartArea(string name)
        {
            var CurrColor = chart1.ChartAreas.FirstOrDefault().AxisX.LabelStyle.ForeColor;
            #region Its creation and settings!
            ChartArea newArea = new ChartArea();
            newArea.AxisX.LabelStyle.ForeColor = CurrColor;
            newArea.AxisX.LineColor = Color.FromArgb(32, 43, 56);
            newArea.AxisX.MajorGrid.LineColor = Color.LightGray;
            newArea.AxisX.MinorGrid.LineColor = Color.LightGray;
            newArea.AxisX2.LabelStyle.ForeColor = CurrColor;
            newArea.AxisX2.LineColor = Color.FromArgb(32, 43, 56);
            newArea.AxisX2.MajorGrid.LineColor = CurrColor;
            newArea.AxisX2.MinorGrid.LineColor = CurrColor;
            newArea.AxisY.LabelStyle.ForeColor = CurrColor;
            newArea.AxisY.LineColor = Color.FromArgb(32, 43, 56);
            newArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            newArea.AxisY.MinorGrid.LineColor = Color.LightGray;
            newArea.AxisY2.LabelStyle.ForeColor = CurrColor;
            newArea.AxisY2.LineColor = Color.FromArgb(32, 43, 56);
            newArea.AxisY2.MajorGrid.LineColor = Color.LightGray;
            newArea.AxisY2.MinorGrid.LineColor = Color.LightGray;
            newArea.BackColor = chart1.BackColor;
            newArea.BorderColor = Color.FromArgb(32, 43, 56);
            newArea.CursorX.LineColor = Color.Transparent;
            newArea.CursorY.LineColor = Color.Transparent;
            newArea.Name = name;
            newArea.AxisX.LabelStyle.Format = "HH:mm:ss.fff";
            newArea.CursorX.IsUserEnabled = chart1.ChartAreas[0].CursorX.IsUserEnabled;
            newArea.CursorX.IsUserSelectionEnabled = chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled;
            newArea.CursorY.IsUserEnabled = chart1.ChartAreas[0].CursorY.IsUserEnabled;
            newArea.CursorY.IsUserSelectionEnabled = chart1.ChartAreas[0].CursorY.IsUserSelectionEnabled;
            newArea.CursorX.Interval = chart1.ChartAreas[0].CursorX.Interval;
            newArea.AxisX.ScaleView.MinSize = chart1.ChartAreas[0].AxisX.ScaleView.MinSize;
            newArea.AxisX.ScaleView.SmallScrollSize = newArea.AxisX.ScaleView.SmallScrollMinSize = chart1.ChartAreas[0].AxisX.ScaleView.SmallScrollSize;
            newArea.AxisX.ScaleView.Zoomable = chart1.ChartAreas[0].AxisX.ScaleView.Zoomable;
            newArea.AxisX.ScrollBar.IsPositionedInside = chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside;
            newArea.AxisY.LabelStyle.Format = chart1.ChartAreas[0].AxisY.LabelStyle.Format;
            newArea.AxisY2.LabelStyle.Format = chart1.ChartAreas[0].AxisY2.LabelStyle.Format;
            #endregion
            DateTime dt = Form_Dashboard.dtStartTest;
            // Before the first reading the axis ends as the live one does, from now.
            DateTime lastReading = dSensors.Values.FirstOrDefault()?.dPairVal.LastOrDefault().Value?.dt ?? DateTime.Now;

            // Moves the axis start back when the recorded start lies after the last reading.
            if (dt > lastReading)
            {
                dt = dSensors.Values.Min(x => x.dPairVal.Values.Min(y => y.dt));
            }

            if (newArea.AxisX.Minimum != dt.ToOADate())
            {
                newArea.AxisX.Minimum = dt.ToOADate();
            }

            // The span is measured from dtStartTest to the last reading: 10:00:00 to 10:07:30 is
            // 450 s, which rounds up to 600, so the maximum is dt + 600 s.
            int secs = (int)Math.Ceiling(lastReading.Subtract(Form_Dashboard.dtStartTest).TotalSeconds / Secs2Reload) * Secs2Reload;

            if (newArea.AxisX.Maximum != dt.AddSeconds(secs).ToOADate())
            {
                newArea.AxisX.Maximum = dt.AddSeconds(secs).ToOADate();
            }

            chart1.ChartAreas.Add(newArea);
            return newArea;
        }

        /// <summary>
        /// NaN Y limits on every area let each one fit its own data.
        /// </summary>
        public void AutoAdjust()
        {
            chart1.ChartAreas.ToList().ForEach(x => 
            {
                x.AxisY.Maximum = Double.NaN;
                x.AxisY.Minimum = Double.NaN;
            });
        }

        /// <summary>
        /// Applies only finite limits, and only while the chart has a single area.
        /// </summary>
        public void SetY(double yMax, double yMin)
        {
            if (double.IsNaN(yMax) || double.IsNaN(yMin) || chart1.ChartAreas.Count != 1) return;

            chart1.ChartAreas[0].AxisY.Maximum = yMax;
            chart1.ChartAreas[0].AxisY.Minimum = yMin;
        }

        /// <summary>
        /// Makes every area visible and records each sensor's Enabled flag by key.
        /// </summary>
        private void KeepEnabledState()
        {
            chart1.ChartAreas.ToList().ForEach(x => x.Visible = true);
            dStates = new Dictionary<string, bool>();
            dSensors.Keys.ToList().ForEach(y => dStates[y] = dSensors[y].Enabled);
        }
        /// <summary>
        /// Writes back each recorded flag; sensors added since the snapshot are left alone.
        /// </summary>
        private void SetEnabledState()
        {
            dSensors.Keys.ToList().ForEach(y =>
            {
                if (!dStates.ContainsKey(y)) return;
                dSensors[y].Enabled = dStates[y];
                SetChanges(dSensors[y]);
            });
        }

        /// <summary>
        /// Shows each sensor's SensorNewName in place of the series name in the legend; any failure
        /// leaves that item's text as it was.
        /// </summary>
        private void chart1_CustomizeLegend(object sender, CustomizeLegendEventArgs e)
        {
            foreach (LegendItem item in e.LegendItems)
            {
                try
                {
                    item.Cells[1].Text = dSensors.FirstOrDefault(x => x.Key == item.Name).Value.SensorNewName;
                }
                catch { }
            }           
        }
    }
}
