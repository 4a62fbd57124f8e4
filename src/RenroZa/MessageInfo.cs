using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Modal information box with one OK button.
    /// </summary>
    public class MessageInfo : Form
    {
        public MessageInfo(string text)
        {
            Text = "Info";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.FromArgb(26, 36, 46);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            ClientSize = new Size(340, 130);

            Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(316, 64), TextAlign = ContentAlignment.MiddleCenter });
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(125, 88), Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 43, 56), UseVisualStyleBackColor = false };
            btnOk.FlatAppearance.BorderColor = Color.FromArgb(44, 60, 77);
            Controls.Add(btnOk);
            AcceptButton = CancelButton = btnOk;
        }
    }
}
