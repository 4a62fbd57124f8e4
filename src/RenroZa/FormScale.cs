/*
 * Edits the Y axis range of a chart area: either automatic or a typed maximum and minimum, with an
 * optional sensor colour chip. The caller calls SetAll before showing the dialog and reads
 * GetScale and GetColor after it closes. OK does not close the dialog by itself; btnOk_Click
 * parses and checks the two fields first. Only that handler writes the yMax and yMin fields. A
 * colour is recorded only when the user picks one on the chip.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Y axis range of a chart area: automatic, or a maximum and minimum (checked to be numbers with
    /// max > min before OK closes). In the split-graph view it also offers the sensor's colour.
    /// </summary>
    public class FormScale : Form
    {
        /// <summary>
        /// Set once from the constructor; the colour row can only be shown when it is true.
        /// </summary>
        private readonly bool bMultiArea;
        private readonly CheckBox chkAuto;
        private readonly TextBox txtMax, txtMin;
        private readonly Label lblColor;
        private readonly Button btnColor;
        /// <summary>
        /// Written only by btnOk_Click. SetAll's parameters of the same names shadow these fields
        /// and never reach them, so when Automatic is ticked GetScale returns whatever these
        /// already hold (0 at first).
        /// </summary>
        private double yMax, yMin;
        /// <summary>
        /// Stays null unless the user picks a colour on the chip, so GetColor returning null means
        /// the colour was left unchanged.
        /// </summary>
        private Color? newColor;

        public FormScale(bool multiArea)
        {
            bMultiArea = multiArea;
            DarkDialog.Setup(this, "Y axis scale", new Size(260, 210), 9.75F, FormStartPosition.CenterScreen);

            chkAuto = new CheckBox { Text = "Automatic", Location = new Point(16, 12), AutoSize = true };
            // Typed numbers only matter when Automatic is off, so ticking it greys out both
            // fields. The lambda runs later, after txtMax and txtMin exist.
            chkAuto.CheckedChanged += (s, e) => txtMax.Enabled = txtMin.Enabled = !chkAuto.Checked;
            Controls.Add(chkAuto);
            txtMax = AddField("Maximum", 46);
            txtMin = AddField("Minimum", 80);
            lblColor = new Label { Text = "Sensor colour", Location = new Point(16, 118), AutoSize = true, Visible = false };
            btnColor = DarkDialog.ColorChip(this, Color.Empty, c => newColor = c);
            btnColor.Location = new Point(110, 114);
            btnColor.Visible = false;
            Controls.Add(lblColor);
            Controls.Add(btnColor);

            // OK closes from its handler, only once the range is valid.
            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(62, 168), DialogResult.None), DarkDialog.WideButton("Cancel", new Point(158, 168), DialogResult.Cancel))
                .Click += btnOk_Click;
        }

        /// <summary>Current range and sensor colour; no usable range starts as automatic.</summary>
        public void SetAll(double yMax, double yMin, Color? axisColor)
        {
            txtMax.Text = yMax.ToString(CultureInfo.CurrentCulture);
            txtMin.Text = yMin.ToString(CultureInfo.CurrentCulture);
            // Any range that is not strictly increasing turns on Automatic. For example, (0, 0),
            // (5, 10) or a NaN bound all fail yMax > yMin.
            chkAuto.Checked = !(yMax > yMin);
            // The colour row appears only in the split-graph view and only when a colour was
            // passed in.
            lblColor.Visible = btnColor.Visible = bMultiArea && axisColor.HasValue;
            if (axisColor.HasValue) btnColor.BackColor = axisColor.Value;
        }

        /// <summary>
        /// Item1 is the Automatic flag, Item2 the maximum and Item3 the minimum.
        /// </summary>
        public Tuple<bool, double, double> GetScale()
        {
            return Tuple.Create(chkAuto.Checked, yMax, yMin);
        }

        public Color? GetColor()
        {
            return newColor;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string error = null;
            if (!chkAuto.Checked)
            {
                // Both fields are parsed only when Automatic is off. The || stops at the first
                // field that fails.
                if (!UCOptions.Dbl(txtMax, out yMax) || !UCOptions.Dbl(txtMin, out yMin))
                    error = "Maximum and minimum must be numbers.";
                else if (yMax <= yMin || double.IsInfinity(yMax - yMin))
                    error = "The maximum must be greater than the minimum.";
            }
            // Setting DialogResult is what closes the modal dialog. On an error it stays open with
            // the user's text intact.
            if (error == null) DialogResult = DialogResult.OK;
            else new MessageInfo(error).ShowDialog(this);
        }

        /// <summary>
        /// Adds a caption label 3 px lower than the box so they line up, and returns the box.
        /// </summary>
        private TextBox AddField(string caption, int y)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(16, y + 3), AutoSize = true });
            var t = new TextBox { Location = new Point(110, y), Size = new Size(134, 24), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            Controls.Add(t);
            return t;
        }
    }
}
