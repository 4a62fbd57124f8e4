/*
 * Keeps one label per sensor key in a top-down, scrolling list, and each label paints a colour
 * square in its left padding. SetColor adds a label the first time a key is seen and afterwards
 * only changes its colour, which is stored in the label's Tag and read on every repaint.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Docked twin of FormGraphSelection in the dashboard's right panel: a list of sensor keys with their colour chip,
    /// added or updated by SetColor.
    /// </summary>
    public class UCGraphSelection : UserControl
    {
        private readonly Dictionary<string, Label> dChips = new Dictionary<string, Label>();
        private readonly FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        public UCGraphSelection()
        {
            ForeColor = Color.White;
            Controls.Add(flp);
        }

        public void SetColor(string sensorKey, Color c)
        {
            if (!dChips.TryGetValue(sensorKey, out var lbl))
            {
                // The 16-pixel left padding leaves room for the 10-wide square drawn at x 3.
                lbl = new Label { Text = sensorKey, Tag = c, AutoSize = true, Padding = new Padding(16, 3, 3, 3) };
                lbl.Paint += (s, e) =>
                {
                    using (var b = new SolidBrush((Color)((Label)s).Tag))
                        e.Graphics.FillRectangle(b, 3, (((Label)s).Height - 10) / 2, 10, 10);
                };
                dChips[sensorKey] = lbl;
                flp.Controls.Add(lbl);
            }
            // An existing key only gets its new colour here, and Invalidate repaints the label so
            // that colour shows.
            lbl.Tag = c;
            lbl.Invalidate();
        }
    }
}
