/*
 * Lets the user pick how the X axis labels are formatted, with one radio button per entry of
 * UCOptions.XAxisNames. The current COptions.XAxis index is preselected. GetScale returns the
 * index of the checked button, which the caller stores as the new setting.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Chooses the X axis label format; GetScale gives the COptions.XAxis value
    /// (0 seconds, 1 minutes, 2 HH:mm:ss, 3 ddMMyy/HH:mm:ss).
    /// </summary>
    public class FormScaleX : Form
    {
        private readonly RadioButton[] rbFormats;

        public FormScaleX()
        {
            DarkDialog.Setup(this, "X axis", new Size(260, 190), 9.75F, FormStartPosition.CenterScreen);

            // Buttons are stacked 30 px apart in name order, so a button's array index equals the
            // format index.
            rbFormats = UCOptions.XAxisNames.Select((n, i) => new RadioButton { Text = n, Location = new Point(16, 12 + i * 30), AutoSize = true }).ToArray();
            Controls.AddRange(rbFormats);
            // An out-of-range setting falls back to the last button. For example, XAxis 7 with
            // four names checks index 3.
            rbFormats[COptions.XAxis >= 0 && COptions.XAxis < rbFormats.Length ? COptions.XAxis : rbFormats.Length - 1].Checked = true;

            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("OK", new Point(62, 148), DialogResult.OK), DarkDialog.WideButton("Cancel", new Point(158, 148), DialogResult.Cancel));
        }

        public int GetScale()
        {
            // FindIndex returns -1 if no button is checked.
            return System.Array.FindIndex(rbFormats, r => r.Checked);
        }
    }
}
