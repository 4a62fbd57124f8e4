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
            Text = "X axis";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.FromArgb(26, 36, 46);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            ClientSize = new Size(260, 190);

            string[] names = { "Seconds", "Minutes", "HH:mm:ss", "ddMMyy/HH:mm:ss" };
            rbFormats = names.Select((n, i) => new RadioButton { Text = n, Location = new Point(16, 12 + i * 30), AutoSize = true }).ToArray();
            Controls.AddRange(rbFormats);
            rbFormats[COptions.XAxis >= 0 && COptions.XAxis < rbFormats.Length ? COptions.XAxis : rbFormats.Length - 1].Checked = true;

            AcceptButton = AddButton("OK", DialogResult.OK, 62);
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 158);
        }

        public int GetScale()
        {
            return System.Array.FindIndex(rbFormats, r => r.Checked);
        }

        private Button AddButton(string text, DialogResult r, int x)
        {
            var b = new Button { Text = text, DialogResult = r, Location = new Point(x, 148), Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 43, 56), UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderColor = Color.FromArgb(44, 60, 77);
            Controls.Add(b);
            return b;
        }
    }
}
