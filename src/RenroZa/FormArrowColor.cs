/*
 * Holds one colour in selectedColor and keeps the swatch panel in step through SetColor. Clicking
 * the swatch or Change opens a ColorDialog. bApplyAll is copied from the check box only when OK is
 * clicked, so after Cancel it keeps its earlier value. The caller sets the starting colour with
 * SetColor before showing the dialog and reads both public fields afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Dialog to pick the colour of a plant-view arrow, optionally for all arrows.
    /// </summary>
    public class FormArrowColor : Form
    {
        /// <summary>
        /// Black until the caller calls SetColor.
        /// </summary>
        public Color selectedColor = Color.Black;
        public bool bApplyAll = false;
        private readonly Panel pnlColor;
        private readonly CheckBox chkAll;

        public FormArrowColor()
        {
            DarkDialog.Setup(this, "Arrow Settings", new Size(300, 140));

            var lbl = new Label { Text = "Arrow colour", Location = new Point(15, 18), AutoSize = true };
            pnlColor = new Panel { Location = new Point(130, 15), Size = new Size(60, 26), BorderStyle = BorderStyle.FixedSingle, Cursor = Cursors.Hand };
            var btnPick = DarkDialog.FlatButton("Change...", new Point(200, 14), DialogResult.None);
            chkAll = new CheckBox { Text = "Apply to all arrows", Location = new Point(15, 55), AutoSize = true };

            pnlColor.Click += PickColor;
            btnPick.Click += PickColor;
            Controls.AddRange(new Control[] { lbl, pnlColor, btnPick, chkAll });
            // Only OK gets this handler. It runs before the dialog closes, so bApplyAll is set by
            // the time ShowDialog returns.
            DarkDialog.AddOkCancel(this, DarkDialog.FlatButton("OK", new Point(110, 95), DialogResult.OK), DarkDialog.FlatButton("Cancel", new Point(200, 95), DialogResult.Cancel))
                .Click += (s, e) => bApplyAll = chkAll.Checked;
            // Paints the swatch with the starting colour, because the panel has no colour of its
            // own.
            SetColor(selectedColor);
        }

        public void SetColor(Color color)
        {
            selectedColor = color;
            pnlColor.BackColor = color;
        }

        /// <summary>
        /// Shared by the swatch and the button. A cancelled ColorDialog leaves the colour
        /// unchanged.
        /// </summary>
        private void PickColor(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog { Color = selectedColor, FullOpen = true })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    SetColor(dlg.Color);
            }
        }
    }
}
