/*
 * A checkable row for one CSensor. Ticking the box, or clicking the name, sets bSelected and
 * bChanged and raises Toggled. SetCheck sets the same fields without raising Toggled, because
 * bSetting tells the CheckedChanged handler the change came from code. The dot is painted from
 * dotColor, which SetColor changes and repaints. CheckImageName reloads the name and colour from
 * the sensor, and UpdateLabel shows the sensor's present value in converted units.
 */
using MbComm;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// One row of FormGraphSelection: tick box (sensor shown on the chart), colour dot, display name and live value.
    /// </summary>
    public class UCSensorCheck : UserControl
    {
        public CSensor mSensor;
        public bool bChanged { get; set; }
        public bool bSelected;
        public event Action Toggled;

        private readonly CheckBox chk = new CheckBox { Dock = DockStyle.Left, Width = 22 };
        private readonly Panel pnlDot = new Panel { Dock = DockStyle.Left, Width = 16 };
        private readonly Label lblName = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
        private readonly Label lblVal = new Label { Dock = DockStyle.Right, Width = 96, TextAlign = ContentAlignment.MiddleRight, Padding = new Padding(0, 0, 6, 0), ForeColor = Color.FromArgb(120, 190, 80) };
        private Color dotColor;
        private bool bSetting;

        public UCSensorCheck(CSensor s)
        {
            mSensor = s;
            Size = new Size(250, 26);
            BackColor = Color.FromArgb(32, 43, 56);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Margin = new Padding(2);
            pnlDot.Paint += (o, e) =>
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The dot is 10 px wide, 2 px from the left and centred vertically: in the 26 px
                // row its top is at (26 - 10) / 2 = 8.
                using (var b = new SolidBrush(dotColor))
                    e.Graphics.FillEllipse(b, 2, (pnlDot.Height - 10) / 2, 10, 10);
            };
            chk.CheckedChanged += (o, e) =>
            {
                bSelected = chk.Checked;
                // This is set on every change, including ones made from code, and nothing in this
                // class clears it.
                bChanged = true;
                if (!bSetting) Toggled?.Invoke();
            };
            lblName.Click += (o, e) => chk.Checked = !chk.Checked;
            // Docking is laid out from the end of the collection. So chk takes the far left,
            // pnlDot sits beside it, and lblVal takes the right edge. lblName, added first, fills
            // the space that is left.
            Controls.AddRange(new Control[] { lblName, lblVal, pnlDot, chk });
            // Toggled is not raised here, so subscribers added after construction see no event for
            // the initial state.
            SetCheck(s.Enabled);
            CheckImageName();
            UpdateLabel();
        }

        // Ticks or unticks without raising Toggled; the sensor follows on CSensorLogic's next check pass.
        public void SetCheck(bool b)
        {
            bSetting = true;
            // If b equals the current state, CheckedChanged does not fire, so the lines below set
            // bSelected and bChanged directly.
            chk.Checked = b;
            bSetting = false;
            bSelected = b;
            bChanged = true;
        }

        public void CheckImageName()
        {
            lblName.Text = mSensor.DisplayName;
            SetColor(mSensor.mColor);
        }

        public void SetColor(Color c)
        {
            dotColor = c;
            pnlDot.Invalidate();
        }

        public void UpdateLabel()
        {
            // "--.--" is shown when the value is NaN or there is no Wrapper. The unit comes from
            // Wrapper.Units, or from SensorUnits when that is null.
            lblVal.Text = double.IsNaN(mSensor.SensorPresValue) || mSensor.Wrapper == null ? "--.--"
                : mSensor.ConvertUnits(mSensor.SensorPresValue).ToString(COptions.GetPressureFormat()) + " " + (mSensor.Wrapper.Units ?? mSensor.SensorUnits);
        }
    }
}
