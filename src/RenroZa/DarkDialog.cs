using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// The dark look shared by the program's own dialogs: form setup and flat buttons.
    /// </summary>
    internal static class DarkDialog
    {
        /// <summary>
        /// A fixed dark dialog, not shown in the taskbar. Without controlBox it has no control box
        /// at all instead of one without maximize and minimize boxes.
        /// </summary>
        internal static void Setup(Form f, string title, Size size, float fontSize = 10F, FormStartPosition start = FormStartPosition.CenterParent, bool controlBox = true)
        {
            f.Text = title;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            if (controlBox)
                f.MaximizeBox = f.MinimizeBox = false;
            else
                f.ControlBox = false;
            f.ShowInTaskbar = false;
            f.StartPosition = start;
            Look(f, fontSize);
            f.ClientSize = size;
        }

        /// <summary>
        /// The dark colours and the Segoe UI font, also used by the sensor tool window.
        /// </summary>
        internal static void Look(Form f, float fontSize)
        {
            f.BackColor = Color.FromArgb(26, 36, 46);
            f.ForeColor = Color.White;
            f.Font = new Font("Segoe UI", fontSize);
        }

        /// <summary>
        /// A flat dark button. Size, border and background default to those of the plant-view
        /// dialogs.
        /// </summary>
        internal static Button FlatButton(string text, Point location, DialogResult result, Size? size = null, Color? border = null, Color? back = null)
        {
            var b = new Button { Text = text, Location = location, Size = size ?? new Size(85, 28), DialogResult = result, FlatStyle = FlatStyle.Flat, BackColor = back ?? Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            b.FlatAppearance.BorderColor = border ?? Color.FromArgb(138, 146, 153);
            return b;
        }

        /// <summary>
        /// The 90-wide flat button of the 9.75-point dialogs.
        /// </summary>
        internal static Button WideButton(string text, Point location, DialogResult result, int height = 30)
        {
            var b = FlatButton(text, location, result, new Size(90, height), Color.FromArgb(44, 60, 77));
            b.UseVisualStyleBackColor = false;
            return b;
        }

        /// <summary>
        /// Adds the closing pair, OK (or Save) and Cancel, as the dialog's accept and cancel buttons.
        /// </summary>
        internal static Button AddOkCancel(Form f, Button ok, Button cancel)
        {
            f.Controls.AddRange(new Control[] { ok, cancel });
            f.AcceptButton = ok;
            f.CancelButton = cancel;
            return ok;
        }

        /// <summary>
        /// A colour swatch that opens a ColorDialog over owner; onPick receives the chosen colour.
        /// </summary>
        internal static Button ColorChip(Form owner, Color c, Action<Color> onPick)
        {
            var b = new Button { Size = new Size(60, 24), FlatStyle = FlatStyle.Flat, BackColor = c, UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderColor = Color.Gray;
            b.Click += (s, e) =>
            {
                using (var dlg = new ColorDialog { Color = b.BackColor, FullOpen = true })
                {
                    if (dlg.ShowDialog(owner) != DialogResult.OK) return;
                    b.BackColor = dlg.Color;
                    onPick?.Invoke(dlg.Color);
                }
            };
            return b;
        }
    }
}
