/*
 * A tile control that shows one sensor's pressure value, units, max and min, name and signal icon.
 * A caller attaches a CSensor with SetSensor. SetVals then fills the text fields once, and
 * UpdateLabel refreshes them from any thread. The text to show is kept in the public string
 * fields, and each label's Paint handler draws its field through FontWizard.OnPaint, so a changed
 * field appears only once that label repaints. SetSensor must come before SetVals, UpdateLabel,
 * DoRename or CheckImageName, because each of them reads mSensor.
 */
using CustomControls;
using MbComm;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    public partial class UCTileSensor : UserControl
    {
        #region Member Variables
        /// <summary>
        /// The Paint handlers pass these fields to FontWizard.OnPaint as the text to draw, so
        /// writing one shows nothing until that label repaints.
        /// </summary>
        public string lblValText = "";
        public string lblUnitsText = "";
        public string lblMaxText = "";
        public string lblMinText = "";
        public string lblSensorText = "";

        private CSensor mSensor;
        public CSensorLogic mSensorLogic;

        public bool bChanged = false;
        public bool bSelected = false;
        public bool bCalibration = false;

        public bool DashBoard = true;

        #endregion

        #region Constructor

        /// <summary>
        /// bCalibration is stored before InitializeComponent runs, and the shown code only keeps
        /// the flag.
        /// </summary>
        public UCTileSensor(bool l_bCalibration = false)
        {
            bCalibration = l_bCalibration;
            InitializeComponent();
        }

        public void SetSensor(CSensor l_Sensor)
        {
            mSensor = l_Sensor;
        }

        public void SetSensorLogic(CSensorLogic l_sensorLogic)
        {
            mSensorLogic = l_sensorLogic;
        }

        /// <summary>
        /// The new name is copied only when the sensor is flagged as renamed, and no label is
        /// refreshed here.
        /// </summary>
        public void DoRename()
        {
            if (mSensor.bRenamed)
            {
                lblSensorText = mSensor.SensorNewName;
            }
        }
        #endregion

        #region Methods

        public void ResetMaxMin()
        {
        }

        public void HideMaxMin()
        {
        }

        public void SetVals()
        {
            // A null or empty new name falls back to "Sensor " plus the number, so sensor 3 shows
            // "Sensor 3".
            lblSensorText = mSensor.SensorNewName == null || mSensor.SensorNewName == "" ? "Sensor " + mSensor.SensorNumber.ToString() : mSensor.SensorNewName;
            lblMaxText = "-";
            lblMinText = "-";
            tblBottom.Visible = false;
            // The Wrapper's Units win, and SensorUnits is used when Wrapper or its Units is null.
            lblUnitsText = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
            // No label is refreshed here, so these values appear on the next paint.
            lblValText = mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
        }

        /// <summary>
        /// Formats the given value with the pressure format, with no unit conversion and no
        /// repaint.
        /// </summary>
        public void UpdateLabelCalibration(double Val)
        {
            lblValText = Val.ToString(COptions.GetPressureFormat());
        }


        public void UpdateLabel()
        {

            // Off the UI thread, the work runs through Invoke. Both branches compute the same
            // values, but only the invoked one also hides tblBottom.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate ()
                {
                    tblBottom.Visible = false;
                    // A NaN pressure shows "--.--" instead of a number. Max and min are formatted
                    // without this check.
                    lblValText = double.IsNaN(mSensor.SensorPresValue) ? "--.--" : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
                    // The tile background turns red while the sensor has no value or is in a high
                    // or low alarm, and goes back to the dark tile colour otherwise.
                    BackColor = mSensor.NoValueOrInHighLowAlarm ? Color.Red : Color.FromArgb(26, 36, 46);

                    lblMaxText = mSensor.ConvertUnits(mSensor.SensorMaxPresValue).ToString(COptions.GetPressureFormat());
                    lblMinText = mSensor.ConvertUnits(mSensor.SensorMinPresValue).ToString(COptions.GetPressureFormat());


                    // The units label repaints only when the resolved units text differs from the
                    // one drawn.
                    if (lblUnitsText != (mSensor.Wrapper?.Units ?? mSensor.SensorUnits))
                    {
                        lblUnitsText = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
                        lblUnits.Refresh();
                    }

                                        // The Wrapper's State is used as the index into
                                        // imgListWifi. Without a Wrapper, index 0 is used, which
                                        // is keyed "wifiempty.png".
                                        int imageIdx = mSensor.Wrapper?.State ?? 0;
                    if (imageIdx != lblWifi.ImageIndex)
                    {
                        lblWifi.ImageIndex = imageIdx;
                        lblUnits.Refresh();
                    }

                    // Refresh repaints at once, so the Paint handlers draw the fields just set.
                    lblVal.Refresh();
                    lblMax.Refresh();
                    lblMin.Refresh();
                });
            }
            else
            {
                lblValText = double.IsNaN(mSensor.SensorPresValue) ? "--.--" : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat());
                BackColor = mSensor.NoValueOrInHighLowAlarm ? Color.Red : Color.FromArgb(26, 36, 46);

                lblMaxText = mSensor.ConvertUnits(mSensor.SensorMaxPresValue).ToString(COptions.GetPressureFormat());
                lblMinText = mSensor.ConvertUnits(mSensor.SensorMinPresValue).ToString(COptions.GetPressureFormat());


                if (lblUnitsText != (mSensor.Wrapper?.Units ?? mSensor.SensorUnits))
                {
                    lblUnitsText = mSensor.Wrapper?.Units ?? mSensor.SensorUnits;
                    lblUnits.Refresh();
                }

                int imageIdx = mSensor.Wrapper?.State ?? 0;
                if (imageIdx != lblWifi.ImageIndex)
                {
                    lblWifi.ImageIndex = imageIdx;
                    lblUnits.Refresh();
                }

                lblVal.Refresh();
                lblMax.Refresh();
                lblMin.Refresh();
            }
        }

        public void CheckImageName()
        {
            // Uses the same fallback name rule as SetVals, then repaints the name label at once.
            lblSensorText = mSensor.SensorNewName == null || mSensor.SensorNewName == "" ? "Sensor " + mSensor.SensorNumber.ToString() : mSensor.SensorNewName;
            lblSensor.Refresh();
        }

        #endregion

        #region Events

        // draw green digitals
        private void lblVal_Paint(object sender, PaintEventArgs e)
        {
            FontWizard.OnPaint(sender, e, 150, "10000.0000", lblValText, Color.FromArgb(69, 110, 36));
        }

        // draw light green digitals for units
        private void lblUnits_Paint(object sender, PaintEventArgs e)
        {
            FontWizard.OnPaint(sender, e, 40, "xxxxxx", lblUnitsText, Color.FromArgb(69, 110, 36));
        }

        // Draw red digitals for max
        private void lblMax_Paint(object sender, PaintEventArgs e)
        {
            FontWizard.OnPaint(sender, e, 40, "10000.0000", lblMaxText, Color.FromArgb(234, 52, 90));
        }

        // draw red digitals for min
        private void lblMin_Paint(object sender, PaintEventArgs e)
        {
            FontWizard.OnPaint(sender, e, 40, "10000.0000", lblMinText, Color.FromArgb(234, 52, 90));
        }

        private void lblSensor_Paint(object sender, PaintEventArgs e)
        {
            // The name is passed both as the sample string and as the text, while the other
            // handlers pass a fixed sample string.
            FontWizard.OnPaint(sender, e, 200, lblSensorText, lblSensorText, Color.White);
        }

        private void UCTileSensor_Load(object sender, EventArgs e)
        {

        }



        #endregion

        #region Dispose
        /// <summary>
        /// Disposing a child control removes it from Controls, so disposing index 0 each pass works
        /// through the list until it is empty. Any exception is swallowed so that base.Dispose
        /// still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            try
            {
                while (Controls.Count > 0)
                {
                    Controls[0].Dispose();
                }
                Controls.Clear();
            }
            catch { }
            base.Dispose(disposing);
        }

        #endregion
    }
}
