using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Message box in two uses: a modeless "please wait" note (Show/Close, no button) and a modal
    /// error (ShowDialog, with OK). Without SetTitle it is styled as an error.
    /// </summary>
    public class MessageI : Form
    {
        private readonly Label lblText;
        private readonly Button btnOk;

        public MessageI()
        {
            DarkDialog.Setup(this, "Error", new Size(340, 130), 9.75F, FormStartPosition.CenterScreen, controlBox: false);

            lblText = new Label { Location = new Point(12, 12), Size = new Size(316, 64), TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 10F, FontStyle.Bold), ForeColor = Color.FromArgb(255, 128, 128) };
            btnOk = DarkDialog.WideButton("OK", new Point(125, 88), DialogResult.OK);
            Controls.Add(lblText);
            Controls.Add(btnOk);
            AcceptButton = CancelButton = btnOk;
        }

        /// <summary>bInfo true: an information note (white text); false: an error (red text).</summary>
        public void SetTitle(bool bInfo, string title)
        {
            Text = title;
            lblText.ForeColor = bInfo ? Color.White : Color.FromArgb(255, 128, 128);
        }

        public void SetLabel(string text)
        {
            lblText.Text = text;
        }

        // Only a modal box can be dismissed by the user; the modeless one is closed by its caller.
        protected override void OnLoad(EventArgs e)
        {
            btnOk.Visible = Modal;
            if (!Modal) ClientSize = new Size(340, 88);
            base.OnLoad(e);
        }
    }
}
