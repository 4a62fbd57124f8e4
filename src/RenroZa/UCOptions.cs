/*
 * Builds the options page in code as grouped two-column tables. Current reads COptions into a
 * StartUpOtions object, ShowOptions puts it on the controls and FromPage reads the controls back
 * on top of Current; OptionsChanged compares the two as serialized XML. SaveOptionsChanges stores
 * the page through COptions, then refreshes sensor units, the graph and the tables through the
 * CSensorLogic given by SetSensorLogic. That same logic object is used to save the last test and,
 * via the dashboard form, to export a PDF.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using MbComm;

namespace RenroZa
{
    /// <summary>
    /// Test Setup page: edits the start-up options (StartUpOtions, applied through COptions), saves
    /// the last recorded test under a name and exports the zoomed range of the test as PDF.
    /// </summary>
    public class UCOptions : UserControl
    {
        /// <summary>
        /// Item order is the stored encoding: the combo shows this order and Current maps
        /// COptions.PressureUnits to its index here, an unknown name giving 0 ("bar").
        /// </summary>
        private static readonly string[] PressureNames = { "bar", "psi", "mbar", "kPa", "MPa" };
        /// <summary>
        /// Must stay "ºC" then "ºF", since Current encodes the temperature unit as 1 only for "ºF"
        /// and 0 otherwise.
        /// </summary>
        private static readonly string[] TempNames = { "ºC", "ºF" };
        private static readonly string[] Formats = { "0.0", "0.00", "0.000", "0.0000" };
        internal static readonly string[] XAxisNames = { "Seconds", "Minutes", "HH:mm:ss", "ddMMyy/HH:mm:ss" };
        private static readonly Color BackDark = Color.FromArgb(26, 36, 46), BackField = Color.FromArgb(32, 43, 56);

        /// <summary>
        /// Null until SetSensorLogic; saving a test, exporting a PDF and refreshing sensors all
        /// stop early without it.
        /// </summary>
        private CSensorLogic mSensorLogic;
        private readonly FlowLayoutPanel flow;
        /// <summary>
        /// Each combo's SelectedIndex is the option value itself, e.g. cbScanRate index 2 ("1 s")
        /// becomes ScanningRate 2, so item lists must keep their order.
        /// </summary>
        private readonly ComboBox cbPressureUnits, cbPressureType, cbTempUnits, cbVUnits, cbIUnits,
            cbPressureFormat, cbXAxis, cbScanRate, cbCsv;
        private readonly TextBox txtHigh, txtLow, txtAlarmTime, txtTestName, txtComments;
        private readonly CheckBox chkWireless, chkBle, chkSound;

        /// <summary>
        /// Raised only after a test has been serialized successfully.
        /// </summary>
        public event SaveTestEventHandler SaveTest;

        public UCOptions()
        {
            BackColor = BackDark;
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(6) };
            Controls.Add(flow);

            // Groups are added to the flow panel in this order, which is the order they appear on
            // the page.
            var t = Group("Units");
            cbPressureUnits = Combo(t, "Pressure", PressureNames);
            cbPressureType = Combo(t, "Pressure reference", "Absolute", "Gauge");
            cbTempUnits = Combo(t, "Temperature", TempNames);
            cbVUnits = Combo(t, "Voltage", "V", "mV");
            cbIUnits = Combo(t, "Current", "A", "mA");

            t = Group("Display");
            cbPressureFormat = Combo(t, "Pressure format", Formats);
            cbXAxis = Combo(t, "X axis", XAxisNames);
            cbCsv = Combo(t, "CSV delimiter", "Comma (,)", "Semicolon (;)", "Tab");

            t = Group("Acquisition");
            cbScanRate = Combo(t, "Scan rate", "50 ms", "500 ms", "1 s", "10 s", "1 min", "15 min", "1 h");
            chkWireless = Check(t, "Use wireless sensors");
            chkBle = Check(t, "Use Bluetooth LE sensors");

            t = Group("Alarms");
            txtHigh = Row(t, "High alarm", Field());
            txtLow = Row(t, "Low alarm", Field());
            txtAlarmTime = Row(t, "Sound every (s)", Field());
            chkSound = Check(t, "Alarm sound");

            t = Group("Save test");
            txtTestName = Row(t, "Test name", Field());
            txtComments = Row(t, "Comments", Field());
            // Set after Row because Row takes any control; a single-line TextBox keeps its font
            // height, so Height only sticks once Multiline is on.
            txtComments.Multiline = true;
            txtComments.ScrollBars = ScrollBars.Vertical;
            txtComments.Height = 80;
            // DialogResult.None so a click never closes the host form; saving runs in
            // btnSaveTest_Click.
            var btnSave = DarkDialog.FlatButton("Save", Point.Empty, DialogResult.None, new Size(90, 30), Color.Gray, BackField);
            btnSave.Anchor = AnchorStyles.Right;
            btnSave.Click += btnSaveTest_Click;
            t.Controls.Add(btnSave);
            // Spans both columns so it gets its own row rather than sitting beside the comments
            // box.
            t.SetColumnSpan(btnSave, 2);

            // Each time the page becomes visible it is refilled from the options in use,
            // discarding edits left on it when it was hidden.
            ShowOptions(Current());
            VisibleChanged += (s, e) => { if (Visible) ShowOptions(Current()); };
        }

        public void SetSensorLogic(CSensorLogic logic)
        {
            mSensorLogic = logic;
            // Called once the sensors are joined to the graph, also at start: the X axis format follows the options.
            logic?.ucGraph?.SetAxisXHourFormat();
        }

        /// <summary>True when the shown page differs from the options in use (or holds a non-number).
        /// A hidden page holds no edits (it reloads when shown), so it reports no change.</summary>
        public bool OptionsChanged()
        {
            if (!Visible) return false;
            var o = FromPage(false);
            // A null from FromPage (a bad number) counts as a change; otherwise both objects are
            // serialized to XML and compared as text, so any serialized field that differs counts,
            // including ones the page does not show.
            return o == null || ToXml(o) != ToXml(Current());
        }

        /// <summary>Saves and applies the page's options (COptions.Save also calls SetOptions).</summary>
        public void SaveOptionsChanges()
        {
            // warn true shows which field is not a number; nothing is saved then.
            var o = FromPage(true);
            if (o == null) return;
            COptions.Save(o);
            // Runs after COptions.Save because the unit and format lookups below read the stored
            // options.
            ApplyToSensors();
        }

        // Wireless sensors are shown in the units of the options (BLE sensors keep their own unit); the
        // views showing values, units and formats are refreshed.
        private void ApplyToSensors()
        {
            var l = mSensorLogic;
            if (l == null) return;
            bool unitsChanged = false;
            // Sensors without a Wrapper are left as they are.
            foreach (var s in l.dSensors.Values.Where(x => x.Wrapper != null))
            {
                if (s.Wrapper.DeviceType == MbProcess.SensorTypeWireless)
                {
                    string shown;
                    // DisplayUnits gives the target unit for the sensor's source unit and its
                    // display text; |= keeps unitsChanged true once any wireless sensor's target
                    // differs.
                    int to = (int)DeviceType.DisplayUnits((EFromMagUnits)s.Wrapper.MagTypeFrom, out shown);
                    unitsChanged |= to != s.Wrapper.MagTypeTo;
                    s.Wrapper.MagTypeTo = to;
                    s.Wrapper.Units = shown;
                }
                // Runs for all wrapped sensors, wireless or not, so SensorUnits mirrors the
                // wrapper after this loop.
                s.SensorUnits = s.Wrapper.Units;
            }
            var g = l.ucGraph;
            if (g != null)
            {
                // The X axis format follows the saved options first; the redraw that follows holds
                // CSensor._lockerSensor while it walks each graphed sensor's readings from index 0
                // to their count.
                g.SetAxisXHourFormat();
                // The series hold converted values: they are drawn again from the readings.
                lock (CSensor._lockerSensor)
                    foreach (var s in l.dSensors.Values.Where(x => x.Wrapper != null && g.dSeries.ContainsKey(x.SensorName)))
                        g.AddReadingRangeTests(s, 0, s.dPairVal.Count);
                var chart = g.GetChart();
                // Both Y axes of every chart area get the saved pressure format.
                foreach (var ca in chart.ChartAreas)
                    ca.AxisY.LabelStyle.Format = ca.AxisY2.LabelStyle.Format = COptions.GetPressureFormat();
                if (unitsChanged)
                {
                    // A Y scale chosen in the old units no longer fits: the live view spans the sensors' ranges.
                    Form_Dashboard.LastYMax = Form_Dashboard.LastYMin = double.NaN;
                    // With the remembered scale cleared to NaN, the axes are recomputed before any
                    // fixed range is set.
                    g.AutoAdjust();
                    var on = l.dSensors.Values.Where(x => x.Enabled && x.Wrapper != null).ToList();
                    // Only when some enabled sensor exists and no saved test is shown: SetY takes
                    // the highest converted range maximum and the lowest converted minimum, e.g.
                    // ranges 0..10 and -1..25 bar give SetY of the converted 25 and -1.
                    if (on.Any() && !Form_Dashboard.UsingTest)
                        g.SetY(on.Max(x => x.ConvertUnits(x.PRange.Max)), on.Min(x => x.ConvertUnits(x.PRange.Min)));
                }
                // Repaints the chart once after all formatting changes.
                chart.Invalidate();
            }
            // Views that were never created are null and skipped.
            l.ucTableSensors?.UpdateLabels();
            l.ucTableReadings?.UpdateLabels();
            l.ucGraphSelection?.UpdateLabels();
            l.ucVisualisation?.UpdateLabels();
        }

        /// <summary>PDF of the test between two OLE dates (the chart's zoomed X range).</summary>
        public void ExportPdf(double minOA, double maxOA)
        {
            // Needs the dashboard as host form, since it writes the PDF; elsewhere, or without
            // sensor logic, nothing happens.
            var dash = FindForm() as Form_Dashboard;
            if (dash == null || mSensorLogic == null) return;
            string dir = Path.Combine(Application.StartupPath, "Exports");
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(dir);
            using (var dlg = new SaveFileDialog { InitialDirectory = dir, DefaultExt = "pdf", Filter = "pdf (.pdf)|*.pdf", ValidateNames = true })
            {
                // An unnamed test gets a 14-digit local timestamp, year down to second, as the
                // proposed file name.
                dlg.FileName = string.IsNullOrEmpty(mSensorLogic.TestName) ? DateTime.Now.ToString("yyyyMMddHHmmss") : mSensorLogic.TestName;
                if (dlg.ShowDialog(dash) != DialogResult.OK) return;
                try
                {
                    // Comments of a saved test are already in the report; unsaved ones come from this page.
                    dash.ExportPDF(dlg.FileName, mSensorLogic, minOA, maxOA, mSensorLogic.TestComments == null ? txtComments.Text : "");
                }
                catch (Exception ex)
                {
                    // On failure the user is told and the file is not opened.
                    new MessageInfo("The PDF could not be written: " + ex.Message).ShowDialog(dash);
                    return;
                }
                try
                {
                    // Opens the PDF with the program the system associates with it; if that fails,
                    // the export still counts as done.
                    Process.Start(dlg.FileName);
                }
                catch
                {
                }
            }
        }

        private void btnSaveTest_Click(object sender, EventArgs e)
        {
            string name = txtTestName.Text.Trim();
            // A name of spaces only is rejected, and this check runs before the sensor logic is
            // looked at.
            if (name == "")
            {
                new MessageInfo("Please enter a name for the test.").ShowDialog(FindForm());
                return;
            }
            if (mSensorLogic == null) return;
            // Blank and whitespace-only comment lines are dropped before the name and comments are
            // stored.
            mSensorLogic.SetTestName(name, txtComments.Lines.Where(l => l.Trim() != "").ToList());
            mSensorLogic.SetAnnotations();
            // SetTestName and SetAnnotations run first so their state is set when SerializeN runs;
            // a null result means the save failed and no event is raised.
            if (mSensorLogic.SerializeN() == null)
            {
                new MessageInfo("The test could not be saved.").ShowDialog(FindForm());
                return;
            }
            // Listeners receive the same CSensorLogic instance the page holds.
            SaveTest?.Invoke(this, new SaveTestEventArgs { tempSensorLogic = mSensorLogic });
            new MessageInfo("Test \"" + name + "\" saved.").ShowDialog(FindForm());
        }

        // The options in use, in StartUpOtions form (the inverse of COptions.SetOptions).
        private static StartUpOtions Current()
        {
            // Unit strings become indices: anything but "ºF", "mV", "mA" or "mVac" gives 0 for its
            // field, and all other values are copied across unchanged.
            return new StartUpOtions
            {
                SensorVariables = COptions.SensorVariables,
                PressureUnits = Math.Max(0, Array.IndexOf(PressureNames, COptions.PressureUnits)),
                PressureType = COptions.PressureType,
                PressureFormats = COptions.PressureFormats,
                XAxis = COptions.XAxis,
                Scanning = COptions.Scanning,
                ScanningRate = COptions.ScanningRate,
                TemperatureUnits = COptions.TemperatureUnits == "ºF" ? 1 : 0,
                VUnits = COptions.VUnits == "mV" ? 1 : 0,
                IUnits = COptions.IUnits == "mA" ? 1 : 0,
                AcUnits = COptions.AcUnits == "mVac" ? 1 : 0,
                CSVDelimiter = COptions.CSVDelimiter,
                TemperatureFormats = COptions.TemperatureFormats,
                PressureInterval = COptions.PressureInterval,
                TemperatureInterval = COptions.TemperatureInterval,
                Alarm = COptions.Alarm,
                AlarmType = COptions.AlarmType,
                HighPressureAlarm = COptions.HighPressureAlarm,
                LowPressureAlarm = COptions.LowPressureAlarm,
                AlarmTime = COptions.AlarmTime,
                EnableSound = COptions.EnableSound,
                bTimeZero = COptions.bTimeZero,
                bAutoSaveCSV = COptions.bAutoSaveCSV,
                bHideMaxMin = COptions.bHideMaxMin,
                bUseWireless = COptions.bUseWireless,
                bUseBluetooth = COptions.bUseBluetooth,
                bSaveBeforeRecord = COptions.bSaveBeforeRecord,
                bAlarmDelay = COptions.bAlarmDelay,
                AlarmDelay = COptions.AlarmDelay,
                TriggerOffset = COptions.TriggerOffset,
                bUseScheduler = COptions.bUseScheduler,
                bTrigger = COptions.bTrigger,
                bFilter = COptions.bFilter,
                FilterN = COptions.FilterN,
                FilterT = COptions.FilterT,
                FilterType = COptions.FilterType,
                FilterNMoving = COptions.FilterNMoving
            };
        }

        private void ShowOptions(StartUpOtions o)
        {
            // SetIndex shows the first item for an index outside the combo's range, so a bad
            // stored value displays as item 0.
            SetIndex(cbPressureUnits, o.PressureUnits);
            SetIndex(cbPressureType, o.PressureType);
            SetIndex(cbTempUnits, o.TemperatureUnits);
            SetIndex(cbVUnits, o.VUnits);
            SetIndex(cbIUnits, o.IUnits);
            SetIndex(cbPressureFormat, o.PressureFormats);
            SetIndex(cbXAxis, o.XAxis);
            SetIndex(cbScanRate, o.ScanningRate);
            SetIndex(cbCsv, o.CSVDelimiter);
            // Invariant culture, so 2.5 shows as "2.5" whatever the system's decimal mark.
            txtHigh.Text = Str(o.HighPressureAlarm);
            txtLow.Text = Str(o.LowPressureAlarm);
            txtAlarmTime.Text = Str(o.AlarmTime);
            chkWireless.Checked = o.bUseWireless;
            chkBle.Checked = o.bUseBluetooth;
            chkSound.Checked = o.EnableSound;
        }

        // The page's options; null when a number field does not hold a number (with a message if warn).
        // Options the page does not show are kept as they are in use (Alarm, bAutoSaveCSV and
        // bSaveBeforeRecord too, though SetOptions always resets them).
        private StartUpOtions FromPage(bool warn)
        {
            // Combo indices are taken as they are; SetIndex kept them in range when the page was
            // filled.
            var o = Current();
            o.PressureUnits = cbPressureUnits.SelectedIndex;
            o.PressureType = cbPressureType.SelectedIndex;
            o.TemperatureUnits = cbTempUnits.SelectedIndex;
            o.VUnits = cbVUnits.SelectedIndex;
            o.IUnits = cbIUnits.SelectedIndex;
            o.PressureFormats = cbPressureFormat.SelectedIndex;
            o.XAxis = cbXAxis.SelectedIndex;
            o.ScanningRate = cbScanRate.SelectedIndex;
            o.CSVDelimiter = cbCsv.SelectedIndex;
            o.bUseWireless = chkWireless.Checked;
            o.bUseBluetooth = chkBle.Checked;
            o.EnableSound = chkSound.Checked;
            double d;
            string bad = null;
            // All three fields are parsed, but ?? keeps only the first failing label: "abc" in
            // both alarm boxes reports "High alarm".
            if (Dbl(txtHigh, out d)) o.HighPressureAlarm = d; else bad = bad ?? "High alarm";
            if (Dbl(txtLow, out d)) o.LowPressureAlarm = d; else bad = bad ?? "Low alarm";
            if (Dbl(txtAlarmTime, out d)) o.AlarmTime = d; else bad = bad ?? "Sound every (s)";
            if (bad == null) return o;
            // With warn false, as OptionsChanged calls it, a bad field returns null without a
            // message.
            if (warn) new MessageInfo("\"" + bad + "\" must be a number. The options were not saved.").ShowDialog(FindForm());
            return null;
        }

        /// <summary>
        /// Used only for comparing option sets; the XML text itself is not stored.
        /// </summary>
        private static string ToXml(StartUpOtions o)
        {
            var sw = new StringWriter();
            new XmlSerializer(typeof(StartUpOtions)).Serialize(sw, o);
            return sw.ToString();
        }

        /// <summary>A number as the option boxes show it, and a box's number read back.</summary>
        internal static string Str(double v) => v.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Tries the invariant culture first, then the current one: with a comma-decimal culture
        /// "2,5" fails the first (Float allows no thousands separator) and parses as 2.5 on the
        /// second; "NaN" or "Infinity" parse but are rejected.
        /// </summary>
        internal static bool Dbl(TextBox t, out double v) =>
            (double.TryParse(t.Text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v)
             || double.TryParse(t.Text.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out v))
            && !double.IsNaN(v) && !double.IsInfinity(v);

        private static void SetIndex(ComboBox c, int i) => c.SelectedIndex = i >= 0 && i < c.Items.Count ? i : 0;

        private TableLayoutPanel Group(string title)
        {
            // The group box sizes itself around the table, which sits below its caption at (8,
            // 22).
            var g = new GroupBox { Text = title, ForeColor = Color.White, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Margin = new Padding(6) };
            var t = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Location = new Point(8, 22) };
            g.Controls.Add(t);
            flow.Controls.Add(g);
            return t;
        }

        /// <summary>
        /// In the two-column table controls fill left to right, so each label and its control share
        /// one row.
        /// </summary>
        private static T Row<T>(TableLayoutPanel t, string label, T c) where T : Control
        {
            t.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left, ForeColor = Color.White });
            t.Controls.Add(c);
            return c;
        }

        private static TextBox Field() =>
            new TextBox { Width = 160, BackColor = BackField, ForeColor = Color.White, BorderStyle = BorderStyle.FixedSingle };

        private static ComboBox Combo(TableLayoutPanel t, string label, params string[] items)
        {
            // DropDownList allows no free text, so the chosen index is one of the listed items, or
            // -1 when none is chosen.
            var c = new ComboBox { Width = 160, DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat, BackColor = BackField, ForeColor = Color.White };
            c.Items.AddRange(items);
            return Row(t, label, c);
        }

        private static CheckBox Check(TableLayoutPanel t, string text)
        {
            var c = new CheckBox { Text = text, AutoSize = true, ForeColor = Color.White };
            t.Controls.Add(c);
            // Spanning both columns puts the check box on a row of its own, keeping later labels
            // in the left column.
            t.SetColumnSpan(c, 2);
            return c;
        }
    }
}
