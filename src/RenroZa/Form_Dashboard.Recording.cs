/*
 * Runs the dashboard's recording cycle over a shared CSensorLogic: load, rescan, start, pause and
 * stop, alarm tracking, and CSV and PDF export. The nRun and nPause counters drive the Start,
 * Pause and Stop buttons and the timers. When a test has been loaded, RescanSensors swaps in a
 * fresh logic filled from the backed-up live sensors. timerAlarm_Tick logs each sensor that enters
 * alarm and keeps the InAlarm state for a while after alarms clear, and timerPeriodAlarm_Tick
 * plays the sound from that state. Both exports read sensor histories under CSensor._lockerSensor.
 */
using CsvHelper;
using CsvHelper.Configuration;
using iTextSharp.text;
using iTextSharp.text.pdf;
using MbComm;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace RenroZa
{
    public partial class Form_Dashboard : Form
    {
        /// <summary>
        /// Replaced by a new instance in RescanSensors when returning from a loaded test, so the
        /// views are handed it again there.
        /// </summary>
        private CSensorLogic mSensorLogic;
        private FormGraphSelection fGraphSelection;
        private bool fGraphSelectionVisible;
        private DateTime dtSelectedDateInit;
        private DateTime dtSelectedDateEnd;
        /// <summary>
        /// Saved splitter position and hide flag, used when the chart panel is collapsed and
        /// restored.
        /// </summary>
        private bool bSplitterHidePanel = false;
        private int PrevPosSplitter;
        private System.Drawing.Color ChartColor;
        private System.Drawing.Color ChartLabelsColor;
        /// <summary>
        /// Live sensors by key. RescanSensors copies them into a fresh logic when leaving a loaded
        /// test.
        /// </summary>
        private Dictionary<string, CSensor> dBackUpNoMemorySensors = new Dictionary<string, CSensor>();
        /// <summary>
        /// Counts sound-timer ticks during an alarm. It resets to 0 whenever there is no alarm or
        /// sound is off.
        /// </summary>
        private int nSecondsInAlarm = 0;

        public Form_Dashboard()
        {
            InitializeComponent();
            // Options are loaded and applied first, before the sensor logic and views are created.
            COptions.SetOptions(COptions.Load());
            mSensorLogic = new CSensorLogic(this);
            fGraphSelection = new FormGraphSelection();
            ucGraph1.ParentF = this;
            ucGraph1.LoadVal += c_LoadVal;
            ucTableTests1.LoadTest += c_LoadTest;
            ucOptions1.SaveTest += c_SaveTest;
            ucVisualisation.Init();

            // The chart keeps its own colours until the user has saved some (DefaultChartColor.xml).
            var chartColors = CDefaultChartColor.Load();
            if (File.Exists(Path.Combine(Application.StartupPath, "DefaultChartColor.xml")))
                ucGraph1.SetColor(System.Drawing.Color.FromArgb(chartColors.BackColor.A, chartColors.BackColor.R, chartColors.BackColor.G, chartColors.BackColor.B),
                    System.Drawing.Color.FromArgb(chartColors.LabelColor.A, chartColors.LabelColor.R, chartColors.LabelColor.G, chartColors.LabelColor.B));

            // The date filter starts one month back and ends today.
            dateTimePicker1.Value = DateTime.Today.AddMonths(-1);
            dateTimePicker2.Value = DateTime.Today;
        }

        private void Form_Dashboard_Load(object sender, EventArgs e)
        {
            // Without a window manager (Xvfb) a maximized window keeps its designed size.
            if (WindowState == FormWindowState.Maximized)
                Bounds = Screen.FromControl(this).WorkingArea;
            // The chart starts with no zoom or pan mode and an empty name.
            SetTypeZoomPanNone(ucGraph1.Pan);
            ucGraph1.SetName("");
            SetButtons();
            Utils.nSelected = Utils.nSelectedDashBoard;
            SetSelected();
            // The window is shown and pending messages are processed before sensor detection, so
            // the window appears before the scan runs.
            Show();
            Application.DoEvents();
            RescanSensors(false);
            // The graph selection window is shown owned by the dashboard.
            fGraphSelection.Show(this);
        }

        /// <summary>
        /// Shows the view of Utils.nSelected and hides the others.
        /// </summary>
        private void SetSelected()
        {
            int n = Utils.nSelected;
            pnlControlsDashBoard.Visible = n == Utils.nSelectedDashBoard || n == Utils.nSelectedTesting;
            pnlTestControls.Visible = n == Utils.nSelectedTesting;
            // The Testing view shares the dashboard's control panel. It docks the graph at the
            // bottom at a third of that panel's height, for example 200 px under a 600 px panel.
            pnlGraph.Dock = n == Utils.nSelectedTesting ? DockStyle.Bottom : DockStyle.Fill;
            if (n == Utils.nSelectedTesting)
                pnlGraph.Height = pnlControlsDashBoard.Height / 3;
            btnExportZoomPDF.Visible = n == Utils.nSelectedTesting;
            pnlTableReadings.Visible = n == Utils.nSelectedReadings;
            pnlSensorsTable.Visible = n == Utils.nSelectedConnectedSensors;
            pnlTableTests.Visible = n == Utils.nSelectedTests;
            pnlPlantView.Visible = n == Utils.nSelectedPlantView;
            pnlTableAlarms.Visible = n == Utils.nSelectedAlarms;
            // The test list is reloaded each time the Tests view is selected.
            if (n == Utils.nSelectedTests)
                LoadTests();
        }

        public void RescanSensors(bool bShowNumber)
        {
            // Any running recording ends first, without asking to save.
            Stop(false);
            if (TestLoaded)
            {
                // Back from a loaded test to the live sensors kept when it was loaded.
                mSensorLogic = new CSensorLogic(this);
                // Backup entries are copied key by key, overwriting any sensor of the same key.
                foreach (var s in dBackUpNoMemorySensors)
                    mSensorLogic.dSensors[s.Key] = s.Value;
                TestLoaded = false;
                UsingTest = false;
                ucGraph1.ClearAnnotations();
            }
            Cursor = Cursors.WaitCursor;
            // Clears current sensors and the chart, keeping the backup so it survives the rescan.
            ClearSensors(true);
            // The order is detect, bind the views, then restore the saved state. The backup is
            // refreshed last.
            mSensorLogic.DetectSensors(bShowNumber);
            mSensorLogic.AssociateSensorsUC(fGraphSelection, ucTableSensors1, ucGraph1, ucTableReadings1, ucTableAlarms, ucVisualisation);
            mSensorLogic.RecoverBackupState();
            // The backup holds the live sensors, so a test loaded later keeps what the user changes on them.
            mSensorLogic.KeepBackSensors();
            ucVisualisation.SetSensorLogic(mSensorLogic);
            ucOptions1.SetSensorLogic(mSensorLogic);
            ucGraph1.SetName("");
            Cursor = Cursors.Default;
            SetSelected();
        }

        /// <summary>
        /// Ends the running recording; with bAskSave the Test Setup page, where the test is named
        /// and saved, is shown.
        /// </summary>
        private void Stop(bool bAskSave)
        {
            // Returns at once when nothing is running, so RescanSensors and exit can call it
            // unconditionally.
            if (nRun == 0)
                return;
            mSensorLogic.StopTests();
            mSensorLogic.SetStop();
            nRun = 0;
            nPause = 0;
            bRecording = false;
            // Both alarm timers stop, so no alarm state or sound carries past the recording.
            timerAlarm.Stop();
            timerPeriodAlarm.Stop();
            ucGraph1.SetName("");
            SetButtons();
            if (bAskSave)
            {
                // With bAskSave the Testing view opens, where the test is named and saved.
                SetNSelected(Utils.nSelectedTesting);
                SetSelected();
            }
        }

        private void ClearSensors(bool bKeepBack)
        {
            mSensorLogic.ClearSensors(bKeepBack);
            ucGraph1.ClearChart(true);
        }

        private void SetButtons()
        {
            // Start is also enabled while paused, where it acts as resume.
            btnStart.Enabled = nRun == 0 || nPause != 0;
            btnPause.Enabled = nRun != 0 && nPause == 0;
            btnStop.Enabled = nRun != 0;
        }

        /// <summary>
        /// When a recording is already running this only clears the pause; otherwise it starts a
        /// fresh recording.
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            if (nRun == 0)
            {
                // A loaded test is replaced by the live sensors before recording.
                if (TestLoaded)
                    RescanSensors(false);
                // Without any sensor nothing starts and the buttons are left unchanged.
                if (mSensorLogic.dSensors.Count == 0)
                    return;
                // Resets the test's name, comments and alarm bookkeeping so the new recording
                // starts with no alarms.
                dtStartTest = DateTime.Now;
                mSensorLogic.SetStart();
                mSensorLogic.TestName = null;
                mSensorLogic.TestComments = null;
                bRecording = true;
                InAlarm = false;
                bFirstAlarm = false;
                dtFirstAlarm = null;
                mSensorLogic.dtFirstAlarm = null;
                // Restarts the clear-alarm countdown at its full 8 ticks.
                nCountNoAlarm = 8;
                foreach (var s in mSensorLogic.dSensors.Values)
                    s.InAlarm = false;
                ucGraph1.ClearAnnotations();
                ucGraph1.SetName("");
                mSensorLogic.RunTests();
                nRun = 1;
                timerAlarm.Start();
                timerPeriodAlarm.Start();
            }
            nPause = 0;
            SetButtons();
        }

        private void btnPause_Click(object sender, EventArgs e)
        {
            if (nRun == 0)
                return;
            nPause = 1;
            SetButtons();
        }

        private void btnStopTest_Click(object sender, EventArgs e)
        {
            Stop(true);
        }

        /// <summary>
        /// Runs only while recording and not paused, and checks enabled sensors only.
        /// </summary>
        private void timerAlarm_Tick(object sender, EventArgs e)
        {
            if (nRun == 0 || nPause != 0)
                return;
            bool bAny = false;
            foreach (var s in mSensorLogic.dSensors.Values.Where(x => x.Enabled))
            {
                // A sensor out of alarm is cleared, so it gets a new alarm row when it enters
                // alarm again.
                if (!s.NoValueOrInHighLowAlarm)
                {
                    s.InAlarm = false;
                    continue;
                }
                bAny = true;
                // An alarm row is added only on entry into alarm, not on every tick it lasts.
                if (!s.InAlarm)
                {
                    s.InAlarm = true;
                    DateTime now = DateTime.Now;
                    string value = Format(s, s.SensorPresValue);
                    // The placeholder "--.--" is logged without units.
                    ucTableAlarms.AddAlarm(s.DisplayName, now, value == "--.--" ? value : value + " " + s.Wrapper.Units);
                    // The first alarm's time is set once per recording and shared with the sensor
                    // logic.
                    if (!bFirstAlarm)
                    {
                        bFirstAlarm = true;
                        dtFirstAlarm = mSensorLogic.dtFirstAlarm = now;
                    }
                }
            }
            // InAlarm clears only after 8 ticks in a row with no sensor in alarm. For example,
            // from 8 the count goes 7, 6, … 0 and clears on the eighth quiet tick. Any alarm on
            // the way resets it to 8.
            if (bAny)
            {
                InAlarm = true;
                nCountNoAlarm = 8;
            }
            else if (InAlarm && --nCountNoAlarm <= 0)
            {
                InAlarm = false;
                nCountNoAlarm = 8;
            }
        }

        /// <summary>
        /// Beeps on the first tick of an alarm and then every AlarmTime ticks. For example,
        /// AlarmTime 3 beeps at counts 0, 3 and 6. Values below 1 beep on every tick.
        /// </summary>
        private void timerPeriodAlarm_Tick(object sender, EventArgs e)
        {
            if (!InAlarm || !COptions.EnableSound)
            {
                nSecondsInAlarm = 0;
                return;
            }
            // The alarm sound repeats every AlarmTime seconds while an alarm lasts.
            if (nSecondsInAlarm++ % Math.Max(1, (int)COptions.AlarmTime) == 0)
                SystemSounds.Exclamation.Play();
        }

        private void timer1_Tick(object sender, EventArgs e) { }

        private void timerTime_Tick(object sender, EventArgs e) { }

        private void btnTrigger_Click(object sender, EventArgs e) { }

        private void btnMenu_Click(object sender, EventArgs e) { }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Stop(false);
            Application.Exit();
        }

        private void btnAlarms_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedAlarms);
            SetSelected();
        }

        private void btnGraphs_Click(object sender, EventArgs e) => btnNewHome_Click(sender, e);

        private void btnReadings_Click(object sender, EventArgs e) => btnNumericalDisplay_Click(sender, e);

        private void btnTesting_Click(object sender, EventArgs e) => btnSettings_Click(sender, e);

        private void btnConnectedSensors_Click(object sender, EventArgs e) => btnConnectedSens_Click(sender, e);

        private void btnPreviousTests_Click(object sender, EventArgs e) => btnNewSavedFiles_Click(sender, e);

        private void btnDashBoard_Click(object sender, EventArgs e) => btnNewHome_Click(sender, e);

        /// <summary>
        /// NaN, double.MaxValue and double.MinValue are shown as "--.--". Other values are
        /// converted to the sensor's display units and formatted with the pressure format.
        /// </summary>
        private static string Format(CSensor s, double v)
        {
            return double.IsNaN(v) || v == double.MaxValue || v == double.MinValue ? "--.--" : s.ConvertUnits(v).ToString(COptions.GetPressureFormat());
        }

        /// <summary>
        /// Writes every recorded reading of every sensor, in display units, one row each.
        /// </summary>
        private void ExportCSV(string fileName, CSensorLogic logic)
        {
            // Rows are built under the sensor lock, and the file is written after the lock is
            // released.
            List<CExportData> rows;
            lock (CSensor._lockerSensor)
            {
                // Readings of all sensors are merged in time order. The sensor's overall max and
                // min repeat on each row.
                rows = logic.dSensors.Values.SelectMany(s => s.dPairVal.Values.Select(p => new { s, p })).OrderBy(x => x.p.dt)
                    .Select(x => new CExportData(x.s.DisplayName, x.s.SensorSerialCode, Format(x.s, x.p.Val), Format(x.s, x.s.SensorMaxPresValue),
                        Format(x.s, x.s.SensorMinPresValue), x.s.Wrapper.Units, x.p.dt.ToString("dd/MM/yyyy HH:mm:ss.fff"))).ToList();
            }
            // COptions.CSVDelimiter 1 gives a semicolon, 2 a tab, and any other value a comma.
            var config = new CsvConfiguration(CultureInfo.InvariantCulture)
            {
                Delimiter = COptions.CSVDelimiter == 1 ? ";" : COptions.CSVDelimiter == 2 ? "\t" : ","
            };
            // An existing file is overwritten.
            using (var writer = new StreamWriter(fileName))
            using (var csv = new CsvWriter(writer, config))
            {
                csv.WriteRecords(rows);
            }
        }

        /// <summary>
        /// Writes the test's report: details, the graph, each sensor's range in [minOA, maxOA]
        /// (OLE dates; null for the whole test) and the annotations.
        /// </summary>
        public void ExportPDF(string fileName, CSensorLogic logic, double? minOA, double? maxOA, string comments)
        {
            // A missing bound becomes DateTime.MinValue or MaxValue, so a null range keeps every
            // reading and annotation.
            DateTime from = minOA.HasValue ? DateTime.FromOADate(minOA.Value) : DateTime.MinValue;
            DateTime to = maxOA.HasValue ? DateTime.FromOADate(maxOA.Value) : DateTime.MaxValue;
            var title = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 16);
            var bold = FontFactory.GetFont(FontFactory.HELVETICA_BOLD, 10);
            var body = FontFactory.GetFont(FontFactory.HELVETICA, 10);

            using (var fs = new FileStream(fileName, FileMode.Create))
            {
                var doc = new Document(PageSize.A4, 36, 36, 36, 72);
                var writer = PdfWriter.GetInstance(doc, fs);
                writer.PageEvent = new PageEventHelper();
                doc.Open();
                doc.Add(new Paragraph(string.IsNullOrEmpty(logic.TestName) ? "Test" : logic.TestName, title));
                doc.Add(new Paragraph("Start: " + logic.StartTime.ToString("dd/MM/yyyy HH:mm:ss"), body));
                doc.Add(new Paragraph("End: " + logic.StopTime.ToString("dd/MM/yyyy HH:mm:ss"), body));
                // The duration comes from DurationSeconds and is formatted as a TimeSpan, for
                // example 3725 seconds as 01:02:05.
                doc.Add(new Paragraph("Duration: " + TimeSpan.FromSeconds(logic.DurationSeconds).ToString(), body));
                if (minOA.HasValue)
                    doc.Add(new Paragraph("Range: " + from.ToString("dd/MM/yyyy HH:mm:ss") + " - " + to.ToString("dd/MM/yyyy HH:mm:ss"), body));
                // The test's comments and the extra comments are joined, one per line, with empty
                // ones dropped.
                var lComments = (logic.TestComments ?? new List<string>()).Concat(new[] { comments }).Where(c => !string.IsNullOrEmpty(c)).ToList();
                if (lComments.Any())
                    doc.Add(new Paragraph("Comments: " + string.Join(Environment.NewLine, lComments), body));

                // The image is the chart as shown on ucGraph1, scaled to the page width and at
                // most 320 points high.
                using (var graph = ucGraph1.GetImage())
                using (var ms = new MemoryStream())
                {
                    graph.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    var img = iTextSharp.text.Image.GetInstance(ms.ToArray());
                    img.ScaleToFit(doc.PageSize.Width - doc.LeftMargin - doc.RightMargin, 320);
                    img.SpacingBefore = 10;
                    doc.Add(img);
                }

                var table = new PdfPTable(5) { WidthPercentage = 100, SpacingBefore = 10 };
                foreach (var h in new[] { "Sensor", "Serial", "Units", "Max", "Min" })
                    table.AddCell(new Phrase(h, bold));
                lock (CSensor._lockerSensor)
                {
                    foreach (var s in logic.dSensors.Values)
                    {
                        // NaN readings are excluded, and a sensor with no readings in range shows
                        // "--.--" for both max and min.
                        var vals = s.dPairVal.Values.Where(p => p.dt >= from && p.dt <= to && !double.IsNaN(p.Val)).Select(p => p.Val).ToList();
                        table.AddCell(new Phrase(s.DisplayName, body));
                        table.AddCell(new Phrase(s.SensorSerialCode ?? "", body));
                        table.AddCell(new Phrase(s.Wrapper.Units ?? "", body));
                        table.AddCell(new Phrase(vals.Any() ? Format(s, vals.Max()) : "--.--", body));
                        table.AddCell(new Phrase(vals.Any() ? Format(s, vals.Min()) : "--.--", body));
                    }
                }
                doc.Add(table);

                // Annotation X values are OLE dates, filtered with the same bounds as the
                // readings.
                var annotations = (logic.Annotations ?? new List<CAnnotation>()).Where(a => DateTime.FromOADate(a.X) >= from && DateTime.FromOADate(a.X) <= to).ToList();
                if (annotations.Any())
                {
                    doc.Add(new Paragraph("Annotations", bold) { SpacingBefore = 10 });
                    foreach (var a in annotations)
                        doc.Add(new Paragraph(DateTime.FromOADate(a.X).ToString("dd/MM/yyyy HH:mm:ss") + "  " + a.name + ": "
                            + string.Join(", ", a.comments ?? new List<string>()), body));
                }
                doc.Close();
            }
        }
    }
}
