/*
 * Both buttons close the dialog with OK, so callers tell them apart by bRescan, which only the
 * Rescan click sets. The caller sets the message with SetLabel before showing the dialog.
 */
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
            DarkDialog.Setup(this, "Sensors", new Size(320, 130), 9.75F, FormStartPosition.CenterScreen);

            lblText = new Label { Location = new Point(12, 12), Size = new Size(296, 64), TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 11F, FontStyle.Bold) };
            Controls.Add(lblText);
            var btnRescan = DarkDialog.WideButton("Rescan", new Point(12, 88), DialogResult.OK);
            // The click handler runs before the dialog closes, so the flag is set by the time
            // ShowDialog returns.
            btnRescan.Click += (s, e) => bRescan = true;
            var btnOk = DarkDialog.WideButton("OK", new Point(218, 88), DialogResult.OK);
            Controls.AddRange(new Control[] { btnRescan, btnOk });
            // Enter and Escape both act as OK, so neither of them sets bRescan.
            AcceptButton = CancelButton = btnOk;
            ActiveControl = btnOk;
        }

        public void SetLabel(string text)
        {
            lblText.Text = text;
        }
    }
}
