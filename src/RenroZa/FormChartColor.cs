/*
 * SetSensors builds one row with a colour chip per sensor and first copies each mColor into
 * mTempColor, so picks are held aside until OK. On OK each sensor takes its mTempColor as mColor,
 * gets CreateCircle and, if a sensor logic was given, CheckImages; then the two chart colours are
 * saved. The chart colours live only in the BackColor of their chips: the caller sets them with
 * SetColor before showing and reads them with GetColors. GetColors returns whatever the chips
 * show, so callers read it after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Chart colour dialog: chart background, axis labels and one colour per sensor, each picked
    /// with a ColorDialog. Sensor picks go to mTempColor; OK makes them the sensors' colours and
    /// saves the chart colours as the defaults (CDefaultChartColor).
    /// </summary>
    public class FormChartColor : Form
    {
        public Dictionary<string, CSensor> dSensors = new Dictionary<string, CSensor>();
        private CSensorLogic mSensorLogic;
        private readonly Button btnBack, btnLabels;
        private readonly FlowLayoutPanel pnlSensors;

        public FormChartColor()
        {
            DarkDialog.Setup(this, "Chart colours", new Size(340, 420), 9.75F, FormStartPosition.CenterScreen);

            Controls.Add(new Label { Text = "Chart background", Location = new Point(12, 16), AutoSize = true });
            // No callback is given: the chosen colour stays in the chip's BackColor, which
            // GetColors reads.
            btnBack = DarkDialog.ColorChip(this, Color.White, null);
            btnBack.Location = new Point(250, 12);
            Controls.Add(new Label { Text = "Axis labels", Location = new Point(12, 52), AutoSize = true });
            btnLabels = DarkDialog.ColorChip(this, Color.Black, null);
            btnLabels.Location = new Point(250, 48);
            Controls.Add(btnBack);
            Controls.Add(btnLabels);

            Controls.Add(new Label { Text = "Sensors", Location = new Point(12, 90), AutoSize = true, Font = new Font("Segoe UI", 9.75F, FontStyle.Bold) });
            pnlSensors = new FlowLayoutPanel { Location = new Point(12, 114), Size = new Size(316, 252), AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.FromArgb(32, 43, 56) };
            Controls.Add(pnlSensors);

            var btnOk = DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(142, 378), DialogResult.OK), DarkDialog.WideButton("Cancel", new Point(238, 378), DialogResult.Cancel));
            btnOk.Click += btnOk_Click;
            // OK has focus when the dialog opens.
            ActiveControl = btnOk;
        }

        public void SetSensorLogic(CSensorLogic sensorLogic)
        {
            mSensorLogic = sensorLogic;
        }

        public void SetSensors(Dictionary<string, CSensor> sensors)
        {
            // A null dictionary is treated as empty. Old rows are removed before the new ones are
            // added, so calling this again does not duplicate rows.
            dSensors = sensors ?? new Dictionary<string, CSensor>();
            pnlSensors.Controls.Clear();
            foreach (var s in dSensors.Values)
            {
                // Resets the pending colour, so a sensor that gets no pick keeps its colour on OK,
                // and a pick left over from an earlier cancelled use is dropped.
                s.mTempColor = s.mColor;
                var row = new Panel { Size = new Size(290, 32), Margin = new Padding(0) };
                row.Controls.Add(new Label { Text = s.DisplayName, Location = new Point(4, 6), Size = new Size(220, 20), AutoEllipsis = true });
                // The lambda captures the loop variable, which is new on each pass of a foreach,
                // so each chip writes only to its own sensor.
                var chip = DarkDialog.ColorChip(this, s.mColor, c => s.mTempColor = c);
                chip.Location = new Point(234, 3);
                row.Controls.Add(chip);
                pnlSensors.Controls.Add(row);
            }
        }

        public void SetColor(Color back, Color labels)
        {
            btnBack.BackColor = back;
            btnLabels.BackColor = labels;
        }

        public Tuple<Color, Color> GetColors()
        {
            return Tuple.Create(btnBack.BackColor, btnLabels.BackColor);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // mColor is set first, then CreateCircle and CheckImages run for that sensor.
            foreach (var s in dSensors.Values)
            {
                s.mColor = s.mTempColor;
                s.CreateCircle();
                // mSensorLogic is null unless SetSensorLogic was called; the image check is then
                // skipped.
                mSensorLogic?.CheckImages(s);
            }
            // A failed save is ignored. OK's DialogResult still closes the dialog, and the sensor
            // colours set above stay in place.
            try
            {
                CDefaultChartColor.Save(btnBack.BackColor, btnLabels.BackColor);
            }
            catch { }
        }
    }
}
