using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Modal notice shown after a sensor scan ("Found N sensors!"). Rescan closes it with bRescan set.
    /// </summary>
    public class FormNotice : Form
    {
        public bool bRescan = false;
        private readonly Label lblText;

        public FormNotice()
        {
            Text = "Sensors";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.FromArgb(26, 36, 46);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            ClientSize = new Size(320, 130);

            lblText = new Label { Location = new Point(12, 12), Size = new Size(296, 64), TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 11F, FontStyle.Bold) };
            Controls.Add(lblText);
            var btnRescan = AddButton("Rescan", 12);
            btnRescan.Click += (s, e) => bRescan = true;
            var btnOk = AddButton("OK", 218);
            AcceptButton = CancelButton = btnOk;
            ActiveControl = btnOk;
        }

        public void SetLabel(string text)
        {
            lblText.Text = text;
        }

        private Button AddButton(string text, int x)
        {
            var b = new Button { Text = text, DialogResult = DialogResult.OK, Location = new Point(x, 88), Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 43, 56), UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderColor = Color.FromArgb(44, 60, 77);
            Controls.Add(b);
            return b;
        }
    }
}
