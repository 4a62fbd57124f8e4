using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Settings of one sensor, opened from its tile in the Connected Sensors view: name, on/off and
    /// the high/low alarm (in the units the sensor is shown in). OK applies them and keeps them in
    /// Preconf\sensorconfig.dat by serial code.
    /// </summary>
    public class FormSensorSettings : Form
    {
        private readonly CSensor mSensor;
        private readonly TextBox txtName, txtHigh, txtLow;
        private readonly CheckBox chkOn, chkAlarm;

        public FormSensorSettings(CSensor s)
        {
            mSensor = s;
            DarkDialog.Setup(this, "Sensor settings", new Size(330, 250), 9.75F);

            string units = s.Wrapper?.Units ?? s.SensorUnits;
            // A sensor whose alarm was never set starts from the limits of the Test Setup page.
            bool set = s.bAlarm || s.HighPressureAlarm != s.LowPressureAlarm;
            AddLabel("Serial", 14);
            Controls.Add(new Label { Text = s.SensorSerialCode, Location = new Point(150, 14), AutoSize = true, ForeColor = Color.FromArgb(138, 146, 153) });
            txtName = AddField("Name", 44, s.DisplayName);
            chkOn = AddCheck("Sensor on", 78, s.Enabled);
            chkAlarm = AddCheck("Alarm", 106, s.bAlarm);
            txtHigh = AddField("High alarm (" + units + ")", 136, UCOptions.Str(set ? s.HighPressureAlarm : COptions.HighPressureAlarm));
            txtLow = AddField("Low alarm (" + units + ")", 168, UCOptions.Str(set ? s.LowPressureAlarm : COptions.LowPressureAlarm));

            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(124, 208), DialogResult.None), DarkDialog.WideButton("Cancel", new Point(226, 208), DialogResult.Cancel))
                .Click += btnOk_Click;
        }

        /// <summary>
        /// Sets the sensor's name, on/off and alarm, brings the views in step and saves the settings.
        /// </summary>
        public static void Apply(CSensor s, string name, bool on, bool alarm, double high, double low)
        {
            if (name != s.DisplayName)
                s.SensorNewName = name;
            s.Enabled = on;
            s.bAlarm = alarm;
            s.HighPressureAlarm = high;
            s.LowPressureAlarm = low;
            var l = s.mSensorLogic;
            if (l?.ucGraphSelection != null)
            {
                // On/off is the graph selection's tick: ticking the box brings chart and sensor in step
                // (now, or on the running test's next pass).
                if (l.ucGraphSelection.dUCSensors.TryGetValue(s.SensorName, out var check))
                    check.SetCheck(on);
                if (!l.bRun)
                    l.CheckCheckedStateSensorNoInvoke(s);
                l.CheckImages(s);
                l.ucGraph?.GetChart().Invalidate();
            }
            // The file keeps the settings, not the readings: a copy without history is stored.
            ObjectSerialize.SerializeSensorConfig(new CSensor(null, s.Enabled, s.Detected, s.SensorName, s.Wrapper, s.SensorNumber, 0, s.SensorType, s.SensorSerialCode)
            {
                SensorNewName = s.SensorNewName, bAlarm = s.bAlarm, HighPressureAlarm = s.HighPressureAlarm, LowPressureAlarm = s.LowPressureAlarm
            });
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            double high = 0, low = 0;
            string bad = txtName.Text.Trim() == "" ? "Please enter a name for the sensor."
                : !UCOptions.Dbl(txtHigh, out high) ? "\"High alarm\" must be a number."
                : !UCOptions.Dbl(txtLow, out low) ? "\"Low alarm\" must be a number." : null;
            if (bad != null)
            {
                new MessageInfo(bad).ShowDialog(this);
                return;
            }
            Apply(mSensor, txtName.Text.Trim(), chkOn.Checked, chkAlarm.Checked, high, low);
            DialogResult = DialogResult.OK;
        }

        private void AddLabel(string text, int y) =>
            Controls.Add(new Label { Text = text, Location = new Point(12, y), AutoSize = true });

        private TextBox AddField(string label, int y, string text)
        {
            AddLabel(label, y + 3);
            var t = new TextBox { Text = text, Location = new Point(150, y), Width = 166, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(t);
            return t;
        }

        private CheckBox AddCheck(string text, int y, bool check)
        {
            var c = new CheckBox { Text = text, Checked = check, Location = new Point(150, y), AutoSize = true };
            Controls.Add(c);
            return c;
        }
    }
}
