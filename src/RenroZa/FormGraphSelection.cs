/*
 * A tool window with one UCSensorCheck row per sensor, kept in dUCSensors under the same key as
 * the sensor dictionary. Toggling a row, or pressing Show all or Hide all, calls ApplyIfIdle. That
 * applies the state at once through CheckCheckedStateNoInvoke only when no test runs and a chart
 * exists; otherwise the state waits in the flags. The window is reused, so SetSensors and
 * ClearSensors rebuild the rows each time the sensor set changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Floating tool window listing the sensors with a tick box each: ticked sensors are shown on the chart.
    /// bChanged/bSelected form a pending "all / none" request that CSensorLogic applies to every item.
    /// </summary>
    public class FormGraphSelection : Form
    {
        /// <summary>
        /// Sensor key to row. SetColor uses it to recolour a single row.
        /// </summary>
        public Dictionary<string, UCSensorCheck> dUCSensors = new Dictionary<string, UCSensorCheck>();
        public bool bChanged = false;
        public bool bSelected = false;

        private CSensorLogic mSensorLogic;
        private readonly FlowLayoutPanel flp = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(4)
        };

        public FormGraphSelection()
        {
            Text = "Sensors";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            DarkDialog.Look(this, 9F);
            ClientSize = new Size(290, 380);
            // Starts 20 px in from the right edge of the primary screen's working area and 120 px
            // below its top. Width already includes the border here, because ClientSize is set
            // first.
            var wa = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(wa.Right - Width - 20, wa.Top + 120);

            var pnlTop = new Panel { Dock = DockStyle.Top, Height = 34, BackColor = Color.FromArgb(32, 43, 56) };
            var btnAll = DarkDialog.FlatButton("Show all", new Point(6, 4), DialogResult.None, new Size(84, 26), back: Color.FromArgb(26, 36, 46));
            var btnNone = DarkDialog.FlatButton("Hide all", new Point(96, 4), DialogResult.None, new Size(84, 26), back: Color.FromArgb(26, 36, 46));
            btnAll.Click += (s, e) => RequestAll(true);
            btnNone.Click += (s, e) => RequestAll(false);
            pnlTop.Controls.AddRange(new Control[] { btnAll, btnNone });
            Controls.AddRange(new Control[] { flp, pnlTop });
            // Rows are recomputed whenever the panel's client area changes, so they follow the
            // window width.
            flp.ClientSizeChanged += (s, e) => { foreach (Control c in flp.Controls) c.Width = RowWidth; };
        }

        /// <summary>
        /// Example: a client width of 290, padding of 4 on each side and a 17-px scroll bar give
        /// 290 - 8 - 4 - 17 = 261. The width never goes below 150.
        /// </summary>
        private int RowWidth => Math.Max(150, flp.ClientSize.Width - flp.Padding.Horizontal - 4 - SystemInformation.VerticalScrollBarWidth);

        private void RequestAll(bool b)
        {
            // bSelected holds the requested state. bChanged marks it as pending until it is
            // applied, or dropped by RecoverBackupState.
            bSelected = b;
            bChanged = true;
            ApplyIfIdle();
        }

        // While a test runs the polling thread applies the changes (CheckCheckedState); otherwise they are applied here.
        private void ApplyIfIdle()
        {
            // mSensorLogic is null until SetSensorLogic is called. Without it, or without a chart,
            // nothing is applied here.
            if (mSensorLogic != null && !mSensorLogic.bRun && mSensorLogic.ucGraph != null)
                mSensorLogic.CheckCheckedStateNoInvoke();
        }

        // The window is reused: closing it only hides it.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        public void SetSensorLogic(CSensorLogic l)
        {
            mSensorLogic = l;
        }

        public void SetSensors(Dictionary<string, CSensor> sensors)
        {
            // The old rows are disposed first. A key that appears again gets a new row that
            // overwrites the old entry.
            ClearSensors();
            flp.SuspendLayout();
            foreach (var kv in sensors)
            {
                // Each new row starts with bChanged false, so it does not count as a pending
                // toggle.
                var uc = new UCSensorCheck(kv.Value) { bChanged = false, Width = RowWidth };
                // A click on a single row goes through the same idle check as Show all and Hide
                // all.
                uc.Toggled += ApplyIfIdle;
                dUCSensors[kv.Key] = uc;
                flp.Controls.Add(uc);
            }
            flp.ResumeLayout();
        }

        public void ClearSensors()
        {
            // Disposes each row, then clears what is left in the panel and in the dictionary, so
            // both stay empty together.
            foreach (var uc in dUCSensors.Values)
                uc.Dispose();
            flp.Controls.Clear();
            dUCSensors.Clear();
        }

        public void DoRename()
        {
            // Only rows of renamed sensors re-read their name.
            foreach (var uc in dUCSensors.Values)
                if (uc.mSensor.bRenamed)
                    uc.CheckImageName();
        }

        // Drops any pending all/none request.
        public void RecoverBackupState()
        {
            bChanged = false;
        }

        public void UpdateLabels()
        {
            foreach (var uc in dUCSensors.Values)
                uc.UpdateLabel();
        }

        public void SetColor(string sensorKey, Color c)
        {
            // A key with no row is ignored.
            if (dUCSensors.TryGetValue(sensorKey, out var uc))
                uc.SetColor(c);
        }
    }
}
