/*
 * Event handlers for the dashboard window. The largest, c_LoadTest, reads a saved test file and
 * does one of two things. It either loads the test into the live view, binding the sensors to the
 * graph, tables and visualisation controls, or it exports the test to CSV or PDF, or opens it in
 * the external CSV visualizer. A PDF request does both: it loads the test and then exports it.
 * Navigation buttons share one pattern: SetNSelected stores the target view in Utils.nSelected,
 * then SetSelected applies it. Other handlers switch the graph between single and split areas, set
 * zoom/pan mode and chart colours, and drive the date filter for the saved-tests list.
 */
using RenroZa.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RenroZa
{
    public partial class Form_Dashboard : Form
    {
        /// <summary>
        /// Handles a load request whose flags pick the action. bReload only refreshes the tests
        /// list and returns. Any request that is neither CSV nor visualizer export, including PDF
        /// export, loads the test into the dashboard. Any export flag then runs the export block,
        /// which always returns. Errors not caught inside are reported by the outer catch.
        /// </summary>
        private void c_LoadTest(object sender, LoadTestEventArgs e)
        {
            // Set before any branch, so a reload or export also marks the dashboard as showing a
            // test. btnToggle and btnNewSingleAxis read this flag to skip restoring the live Y
            // range.
            UsingTest = true;
            MessageI ms = null;
            try
            {
                // The zoom is reset for every request, including reload-only ones.
                ucGraph1.ResetZoomExtended();
                if (e.bReload)
                {
                    LoadTests();
                    this.Invalidate();
                    return;
                }

                // Runs for plain loads and for PDF exports, but not for CSV or visualizer exports.
                if (!(e.bExportCSV || e.bViewInVisualizer))
                {
                    Stop(false);
                    Application.DoEvents();

                    ms = new MessageI();
                    ms.SetTitle(true, "Info");
                    ms.SetLabel("Loading. Please wait.");
                    ms.Show();
                    Application.DoEvents();
                    // Blocks the UI thread for two seconds while the wait message is on screen;
                    // DoEvents just before this lets the message paint first.
                    Thread.Sleep(2000);

                    ClearSensors(false);
                    // Only the first load after live use copies the live sensors into
                    // dBackUpNoMemorySensors. TestLoaded is set true further down, so later test
                    // loads leave that backup untouched instead of overwriting it with test
                    // sensors.
                    if (!TestLoaded)
                    {
                        dBackUpNoMemorySensors.Clear();
                        foreach (var s in mSensorLogic.dBackUpSensors.Keys)
                        {
                            dBackUpNoMemorySensors[s] = mSensorLogic.dBackUpSensors[s];
                        }

                        // Indexes the copy by SensorName, so it relies on each backup's dictionary
                        // key matching its SensorName. CreateCircle runs after the colour is
                        // copied so it uses the copied colour.
                        foreach (var ss in mSensorLogic.dBackUpSensors.Values)
                        {
                            dBackUpNoMemorySensors[ss.SensorName].SensorNewName = ss.SensorNewName;
                            dBackUpNoMemorySensors[ss.SensorName].Enabled = ss.Enabled;
                            dBackUpNoMemorySensors[ss.SensorName].mColor = ss.mColor;
                            dBackUpNoMemorySensors[ss.SensorName].CreateCircle();
                        }
                    }

                    // Replaces the live sensor logic with the one read from the file. A read
                    // failure here goes to the outer catch, with the wait message still open until
                    // that catch closes it.
                    mSensorLogic = ObjectSerialize.DeSerializeN(e.file);
                    // Each wireless or BLE sensor gets a wrapper built from its stored device, and
                    // its units are taken from that wrapper. A sensor of any other type keeps the
                    // Wrapper it was read with.
                    foreach (var s in mSensorLogic.dSensors.Values)
                    {
                        if (s.SensorType == MbComm.MbProcess.SensorTypeWireless)
                            s.Wrapper = new DeviceWrapper(s.mDevice);
                        if (s.SensorType == MbComm.MbProcess.SensorTypeBLE)
                            s.Wrapper = new DeviceWrapper(s.mBLEDevice);
                        s.SensorUnits = s.Wrapper.Units;
                    }

                    // Loaded tests are always shown as a single graph. Scrolling is turned off
                    // before SetWorkMode applies the mode.
                    if (Work_Mode != WorkMode.Normal)
                    {
                        ucGraph1.SetScroll(false);
                        Work_Mode = WorkMode.Normal;
                        ucGraph1.SetWorkMode();
                    }

                    // The new logic is attached to the controls before the graph is cleared and
                    // refilled, so the label updates below read the loaded sensors.
                    mSensorLogic.AssociateSensorsUC(fGraphSelection, ucTableSensors1, ucGraph1, ucTableReadings1, ucTableAlarms, ucVisualisation);

                    ucGraph1.ClearPointCollection();
                    ucGraph1.ClearAnnotations();
                    // Previous points and annotations are removed first so that only the loaded
                    // test's annotations remain.
                    ucGraph1.LoadTests(mSensorLogic.Annotations);
                    ucGraph1.Invalidate();

                    (mSensorLogic.ucTableSensors).UpdateLabels();
                    (mSensorLogic.ucGraphSelection).UpdateLabels();
                    (mSensorLogic.ucVisualisation).UpdateLabels();
                    (mSensorLogic.ucTableReadings).UpdateLabels();
                    ucVisualisation.SetSensorLogic(mSensorLogic);
                    ucOptions1.SetSensorLogic(mSensorLogic);
                    mSensorLogic.ucGraph.SetName(mSensorLogic.mTest.TestName);
                    // Switches the view to the dashboard graph once all controls hold the loaded
                    // test.
                    SetNSelected(Utils.nSelectedDashBoard);
                    SetSelected();
                    // Marks a test as shown, which makes the next load skip the live backup.
                    // bSaved true means the shown data has no unsaved changes.
                    TestLoaded = true;
                    bSaved = true;
                    fGraphSelection.Show();
                    ms.Close();
                }

                // For a PDF export this runs after the load branch above, so the test is both
                // shown and exported.
                if (e.bViewInVisualizer || e.bExportPDF || e.bExportCSV)
                {
                    SaveFileDialog dgSave = new SaveFileDialog();
                    dgSave.FileName = "*";
                    dgSave.DefaultExt = e.bExportPDF ? "pdf" : "csv";
                    dgSave.ValidateNames = true;
                    String FileName = "";
                    CSensorLogic mSensorLogicTest = null;
                    // The file is read a second time here only to get the test name; a failure is
                    // ignored, and the name then falls back below.
                    try
                    {
                        mSensorLogicTest = ObjectSerialize.DeSerializeN(e.file);
                        FileName = mSensorLogicTest.TestName;
                    }
                    catch (Exception ex)
                    {
                    }
                    // Name choice: the file's TestName if it is non-empty; otherwise the current
                    // test's name; otherwise a 14-digit local timestamp in yyyyMMddHHmmss form.
                    dgSave.FileName = (FileName != "" && FileName != null) ? FileName
                                        : ((mSensorLogic.mTest.TestName == null || mSensorLogic.mTest.TestName == "")
                                        ? DateTime.Now.ToString("yyyyMMddHHmmss")
                                        : mSensorLogic.mTest.TestName);
                    dgSave.Filter = e.bExportPDF ? "pdf (.pdf)|*.pdf" : "csv (.csv)|*.csv";
                    // CreateDirectory does nothing when the folder exists, so the Exports folder
                    // under the startup path is always there before the dialog opens.
                    Directory.CreateDirectory(Application.StartupPath + "\\Exports");
                    dgSave.InitialDirectory = Application.StartupPath + "\\Exports";

                    // CSV and PDF exports let the user pick a path, and cancelling ends the
                    // handler. The visualizer path skips the dialog.
                    if (!e.bViewInVisualizer)
                    {
                        if (dgSave.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Builds the full visualizer path directly. For example, a test named Run1
                        // gives StartupPath\Exports\Run1.csv.
                        dgSave.FileName = dgSave.InitialDirectory + "\\" + dgSave.FileName + ".csv";
                    }

                    // Reuses the copy read for the name. The file is read again only if that first
                    // read failed, and a second failure reaches the outer catch.
                    CSensorLogic mSensorLogicTemp = mSensorLogicTest != null ? mSensorLogicTest : ObjectSerialize.DeSerializeN(e.file);
                    foreach (var s in mSensorLogicTemp.dSensors.Values)
                    {
                        if (s.SensorType == MbComm.MbProcess.SensorTypeWireless)
                            s.Wrapper = new DeviceWrapper(s.mDevice);
                        if (s.SensorType == MbComm.MbProcess.SensorTypeBLE)
                            s.Wrapper = new DeviceWrapper(s.mBLEDevice);
                        s.SensorUnits = s.Wrapper.Units;
                    }

                    // A new wait message is created. On a PDF request the one from the load branch
                    // was already closed.
                    ms = new MessageI();
                    ms.SetTitle(true, "Info");
                    ms.SetLabel(e.bViewInVisualizer ? "Exporting test to Visualizer. Please wait." : "Exporting test. Please wait.");
                    ms.Show();
                    Application.DoEvents();

                    try
                    {
                        if (e.bExportCSV)
                        {
                            ExportCSV(dgSave.FileName, mSensorLogicTemp);
                            // Opens the exported file with the application associated with its
                            // extension.
                            Process.Start(dgSave.FileName);
                        }
                        else if (e.bExportPDF)
                        {
                            ExportPDF(dgSave.FileName, mSensorLogicTemp, null, null, "");
                            Process.Start(dgSave.FileName);
                        }
                        else if (e.bViewInVisualizer)
                        {
                            ExportCSV(dgSave.FileName, mSensorLogicTemp);
                            Process p = new Process();
                            // The visualizer is looked for in a folder beside the application's
                            // folder, because GetDirectoryName of the startup path gives its
                            // parent.
                            p.StartInfo.FileName = Path.GetDirectoryName(Application.StartupPath) + "\\Watchlog CSV Visualizer\\CSVVisualizer.exe";

                            // The path is quoted so that spaces in folder or test names reach the
                            // visualizer as one argument.
                            p.StartInfo.Arguments = "\"" + dgSave.FileName + "\"";
                            p.Start();

                        }
                    }

                    catch (Exception exc)
                    {
                        // Any export or launch failure shows a generic error. The wait message is
                        // still closed afterwards and the handler returns.
                        MessageI msError = new MessageI();
                        msError.SetLabel("Error exporting data.");
                        msError.ShowDialog();
                    }
                    ms.Close();
                    return;
                }
            }
            catch (Exception exc)
            {
                // Any other error in loading or exporting closes the wait message and is shown.
                ms?.Close();
                MessageBox.Show("The test could not be loaded: " + exc.Message, "Error");
            }
        }

        /// <summary>
        /// Refreshes the labels of the sensors table, graph selection, visualisation and readings
        /// controls. Any exception, for example while no sensor logic is set, is swallowed so that
        /// a value load never breaks the form.
        /// </summary>
        private void c_LoadVal(object sender, LoadValEventArgs e)
        {
            try
            {
                (mSensorLogic.ucTableSensors).UpdateLabels();
                (mSensorLogic.ucGraphSelection).UpdateLabels();
                (mSensorLogic.ucVisualisation).UpdateLabels();
                (mSensorLogic.ucTableReadings).UpdateLabels();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Give other code direct access to the graph selection control and the chart control.
        /// </summary>
        public UCGraphSelection GetGraphSelection() { return ucGraphSelection; }
        public UCGraph GetChart() { return ucGraph1; }

        /// <summary>
        /// A save marks the data as saved and adds the saved test to the tests table without
        /// reloading it.
        /// </summary>
        private void c_SaveTest(object sender, SaveTestEventArgs e)
        {
            bSaved = true;
            ucTableTests1.AddTest(e.tempSensorLogic.mTest);
        }

        private void btnToday_Click(object sender, EventArgs e)
        {
        }

        private void btnYesterday_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Highlights the start-date button and dims the quick-date buttons. Alt+Down is then sent
        /// to the focused picker to open its calendar drop-down.
        /// </summary>
        private void btnChooseDate_Click(object sender, EventArgs e)
        {
            btnSelectDateInit.BackColor = btnChooseDate.BackColor = Color.FromArgb(26, 36, 46);
            btnYesterday.BackColor = btnToday.BackColor = Color.FromArgb(32, 43, 56);
            dateTimePicker1.Select();
            SendKeys.Send("%{DOWN}");
        }

        /// <summary>
        /// Same steps for the end-date picker.
        /// </summary>
        private void btnChooseDateEnd_Click(object sender, EventArgs e)
        {
            btnSelectDateEnd.BackColor = btnChooseDate.BackColor = Color.FromArgb(26, 36, 46);
            btnYesterday.BackColor = btnToday.BackColor = Color.FromArgb(32, 43, 56);
            dateTimePicker2.Select();
            SendKeys.Send("%{DOWN}");
        }

        /// <summary>
        /// Stores the chosen start date for LoadTests and shows it on the button as full month
        /// name, two-digit day and four-digit year.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            dtSelectedDateInit = dateTimePicker1.Value;
            btnSelectDateInit.BackColor = Color.White;
            btnSelectDateInit.Text = dtSelectedDateInit.ToString("MMMM dd, yyyy");
        }
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            dtSelectedDateEnd = dateTimePicker2.Value;
            btnSelectDateEnd.BackColor = Color.White;
            btnSelectDateEnd.Text = dtSelectedDateEnd.ToString("MMMM dd, yyyy");
        }
        /// <summary>
        /// Passes both filter checkbox states together with the date range and comment text. The
        /// tests table decides which filters apply.
        /// </summary>
        private void LoadTests()
        {
            ucTableTests1.LoadTests(chkDate.Checked, chkComments.Checked, dtSelectedDateInit, dtSelectedDateEnd, txtTestComments.Text);
        }
        /// <summary>
        /// Rescans without clearing the cached device lists, unlike btnSearchSensors, which empties
        /// them first and passes true.
        /// </summary>
        private void btnRescan_Click(object sender, EventArgs e)
        {
            RescanSensors(false);
        }

        /// <summary>
        /// Collapsing remembers the splitter position so that the next click restores the panel at
        /// the same width.
        /// </summary>
        private void btnSplitRight_Click(object sender, EventArgs e)
        {
            if (!bSplitterHidePanel)
            {
                PrevPosSplitter = splitter1.SplitPosition;
                splitter1.SplitPosition = 0;
                bSplitterHidePanel = true;
            }
            else
            {
                splitter1.SplitPosition = PrevPosSplitter;
                bSplitterHidePanel = false;
            }

            // The arrow image shows which way the next click moves the panel.
            btnSplitRight.BackgroundImage = (bSplitterHidePanel) ? Resources.arrowLeft : Resources.arrowRight;
        }

        private void btnSwitchGraph2Readings_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedReadings);
            SetSelected();
        }

        private void btnSwithReading2Graph_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedDashBoard);
            SetSelected();
        }

        /// <summary>
        /// Before leaving for any view other than the testing (settings) view, pending option
        /// changes are saved. Callers must then call SetSelected to show the stored view.
        /// </summary>
        private void SetNSelected(int n)
        {
            if (n != Utils.nSelectedTesting)
                if (ucOptions1.OptionsChanged())
                    ucOptions1.SaveOptionsChanges();
            Utils.nSelected = n;
        }

        /// <summary>
        /// Zoom in and zoom out flags are kept mutually exclusive.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            bZoomIn = true;
            bZoomOut = false;
        }

        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            bZoomIn = false;
            bZoomOut = true;
        }

        /// <summary>
        /// Time is shown relative to the test start when rdTestTime is checked, and as timestamps
        /// otherwise.
        /// </summary>
        private void rdTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            bTimeZero = rdTestTime.Checked;
        }

        private void btnGoToTest_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedDashBoard);
            SetSelected();
        }

        /// <summary>
        /// Image index 1 shows the checked look and index 0 the unchecked one; chkComments below
        /// does the same.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked) chkDate.ImageIndex = 1; else chkDate.ImageIndex = 0;
        }

        private void chkComments_CheckedChanged(object sender, EventArgs e)
        {
            if (chkComments.Checked) chkComments.ImageIndex = 1; else chkComments.ImageIndex = 0;
        }

        private void btnFilters_Click(object sender, EventArgs e)
        {
            LoadTests();
        }

        /// <summary>
        /// BeforeZoomResetClick runs before the reset.
        /// </summary>
        private void btZoomReset_Click(object sender, EventArgs e)
        {
            ucGraph1.BeforeZoomResetClick();
            ucGraph1.ResetZoomExtended();
        }

        private void btnMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Flips the mode first; exactly one of the two blocks below then runs for the new mode. In
        /// single-graph mode the last live Y range is restored only when no test is shown and both
        /// limits are numbers.
        /// </summary>
        private void btnToggle_Click(object sender, EventArgs e)
        {
            Work_Mode = (Work_Mode == WorkMode.Normal) ? WorkMode.MutiAreas : WorkMode.Normal;
            if (Work_Mode == WorkMode.Normal)
            {
                btnToggle.Text = "Individual graphs";
                UCGraph.MultiAreaOne = false;
                ucGraph1.SetScroll(false);
                Work_Mode = WorkMode.Normal;
                ucGraph1.SetWorkMode();
                if (!UsingTest && !double.IsNaN(LastYMax) && !double.IsNaN(LastYMin))
                    ucGraph1.SetY(LastYMax, LastYMin);
            }
            if (Work_Mode == WorkMode.MutiAreas)
            {
                btnToggle.Text = "Single graph";
                ucGraph1.SetScroll(false);
                Work_Mode = WorkMode.MutiAreas;
                ucGraph1.SetWorkMode();
            }
        }

        private void btnSaveTest_Click(object sender, EventArgs e) { }

        private void btnAllowScroll_Click(object sender, EventArgs e)
        {
            this.ucGraph1.ToggleScroll();
        }

        public void SetScroll(bool b) { }

        /// <summary>
        /// Exports a PDF limited to the X range currently visible in the first chart area.
        /// </summary>
        private void btnExportZoomPDF_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea MyArea = this.ucGraph1.GetChart().ChartAreas[0];
            double MinZoom = MyArea.AxisX.ScaleView.ViewMinimum;
            double MaxZoom = MyArea.AxisX.ScaleView.ViewMaximum;
            ucOptions1.ExportPdf(MinZoom, MaxZoom);
        }

        private void btnTemplates_Click(object sender, EventArgs e)
        {
            FormPdfTemplate f = new FormPdfTemplate();
            f.ShowDialog();
        }

        private void btnToggleZoomPan_Click(object sender, EventArgs e)
        {
            this.ucGraph1.SetPan();
        }

        private void bnCalculationChannel_Click(object sender, EventArgs e)
        {
            CalculationChannelMode = true;
        }

        /// <summary>
        /// The colour dialog starts from the chart's back colour and the first chart area's X label
        /// colour. On OK the colours and each sensor's changes go to the graph, and colours to the
        /// embedded graph selection.
        /// </summary>
        private void btnChartColor_Click(object sender, EventArgs e)
        {
            FormChartColor f = new FormChartColor();
            f.SetSensorLogic(mSensorLogic);
            f.SetSensors((mSensorLogic == null) ? null : mSensorLogic.dSensors);
            f.SetColor(ucGraph1.GetChart().BackColor, ucGraph1.GetChart().ChartAreas.FirstOrDefault().AxisX.LabelStyle.ForeColor);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ChartColor = f.GetColors().Item1;
                ChartLabelsColor = f.GetColors().Item2;
                ucGraph1.SetColor(ChartColor, ChartLabelsColor);
                foreach (var skey in f.dSensors.Keys)
                {
                    ucGraph1.SetChanges(f.dSensors[skey]);
                    ucGraphSelection.SetColor(skey, f.dSensors[skey].mTempColor);
                }
            }
        }

        private void btnNewHome_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedDashBoard);
            SetSelected();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedTesting);
            SetSelected();
        }

        private void btnNewSavedFiles_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedTests);
            SetSelected();
        }

        /// <summary>
        /// The floating graph-selection window is hidden while the modal template dialog is open,
        /// then returned to its earlier visibility.
        /// </summary>
        private void btnNewReports_Click(object sender, EventArgs e)
        {
            fGraphSelectionVisible = fGraphSelection.Visible;
            fGraphSelection.Visible = false;

            FormPdfTemplate f = new FormPdfTemplate();
            f.ShowDialog();

            fGraphSelection.Visible = fGraphSelectionVisible;
        }

        /// <summary>
        /// Always switches to the dashboard first, and changes nothing more if the graph is already
        /// single. Otherwise it repeats btnToggle's single-graph steps, including restoring the
        /// live Y range.
        /// </summary>
        private void btnNewSingleAxis_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedDashBoard);
            SetSelected();

            if (Work_Mode == WorkMode.Normal) return;

            Work_Mode = WorkMode.Normal;
            btnToggle.Text = "Individual graphs";
            UCGraph.MultiAreaOne = false;
            ucGraph1.SetScroll(false);
            Work_Mode = WorkMode.Normal;
            ucGraph1.SetWorkMode();
            if (!UsingTest && !double.IsNaN(LastYMax) && !double.IsNaN(LastYMin))
                ucGraph1.SetY(LastYMax, LastYMin);
        }

        /// <summary>
        /// Same pattern for split graphs: the dashboard is shown, and the mode is applied only if
        /// it is not already split.
        /// </summary>
        private void btnNewSplitGraph_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedDashBoard);
            SetSelected();

            if (Work_Mode == WorkMode.MutiAreas) return;

            Work_Mode = WorkMode.MutiAreas;
            btnToggle.Text = "Single graph";
            ucGraph1.SetScroll(false);
            Work_Mode = WorkMode.MutiAreas;
            ucGraph1.SetWorkMode();
        }

        private void btnSearchSensors_Click(object sender, EventArgs e)
        {
            // The cached BLE and wireless lists are emptied so the rescan does not reuse earlier
            // results.
            BLEHelper._cachedBleDevices = new List<BLEDevice>();
            MbComm.MbProcess.devicesDetected = new List<MbComm.WDevice>();
            RescanSensors(true);
            
        }

        private void btnNewExportPdf_Click(object sender, EventArgs e)
        {
        }

        private void btnNewGraphReset_Click(object sender, EventArgs e)
        {
            ucGraph1.BeforeZoomResetClick();
            ucGraph1.ResetZoomExtended();
        }

        /// <summary>
        /// Same as btnChartColor_Click, except sensor colours are pushed to the floating
        /// fGraphSelection window.
        /// </summary>
        private void btnNewColorPallete_Click(object sender, EventArgs e)
        {
            FormChartColor f = new FormChartColor();
            f.SetSensorLogic(mSensorLogic);
            f.SetSensors((mSensorLogic == null) ? null : mSensorLogic.dSensors);
            f.SetColor(ucGraph1.GetChart().BackColor, ucGraph1.GetChart().ChartAreas.FirstOrDefault().AxisX.LabelStyle.ForeColor);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ChartColor = f.GetColors().Item1;
                ChartLabelsColor = f.GetColors().Item2;
                ucGraph1.SetColor(ChartColor, ChartLabelsColor);
                foreach (var skey in f.dSensors.Keys)
                {
                    ucGraph1.SetChanges(f.dSensors[skey]);
                    fGraphSelection.SetColor(skey, f.dSensors[skey].mTempColor);
                }
            }
        }

        /// <summary>
        /// The zoom/pan menu opens at the mouse pointer's screen position.
        /// </summary>
        private void btnNewZoomPan_Click(object sender, EventArgs e)
        {
            contextMenuZoomPan.Show(Cursor.Position);
        }

        private void contextMenuZoomPan_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// The mode is stored on the graph first, and SetPan then applies it; Pan and None follow
        /// the same order.
        /// </summary>
        private void toolStripMenuZoom_Click(object sender, EventArgs e)
        {
            this.ucGraph1.Pan = TypeZoomPanNone.Zoom;
            this.ucGraph1.SetPan();
        }

        private void toolStripMenuPan_Click(object sender, EventArgs e)
        {
            this.ucGraph1.Pan = TypeZoomPanNone.Pan;
            this.ucGraph1.SetPan();
        }

        private void toolStripMenuNone_Click(object sender, EventArgs e)
        {
            this.ucGraph1.Pan = TypeZoomPanNone.None;
            this.ucGraph1.SetPan();
        }
        /// <summary>
        /// Exactly one entry ends up checked. Its text gets a "[✓]" prefix and the others three
        /// spaces, so the labels stay aligned, for example "[✓] Pan" beside "    Zoom".
        /// </summary>
        public void SetTypeZoomPanNone(TypeZoomPanNone pan)
        {
            toolStripMenuZoom.Checked = pan == TypeZoomPanNone.Zoom;
            toolStripMenuNone.Checked = pan == TypeZoomPanNone.None;
            toolStripMenuPan.Checked = pan == TypeZoomPanNone.Pan;
            toolStripMenuZoom.Text = (toolStripMenuZoom.Checked ? "[✓]" : "   ") + " Zoom";
            toolStripMenuNone.Text = (toolStripMenuNone.Checked ? "[✓]" : "   ") + " None";
            toolStripMenuPan.Text = (toolStripMenuPan.Checked ? "[✓]" : "   ") + " Pan";
        }

        private void btnNumericalDisplay_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedReadings);
            SetSelected();
        }

        private void btnConnectedSens_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedConnectedSensors);
            SetSelected();
        }

        /// <summary>
        /// Toggles the floating graph-selection window.
        /// </summary>
        private void btnNewShowHide_Click(object sender, EventArgs e)
        {
            if (fGraphSelection.Visible == true)
            {
                fGraphSelection.Hide();
            }
            else
                fGraphSelection.Show();
        }

        private void btnPlantView_Click(object sender, EventArgs e)
        {
            SetNSelected(Utils.nSelectedPlantView);
            SetSelected();
        }

        /// <summary>
        /// Designer components are disposed only on an explicit dispose. The base form is disposed
        /// in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
