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
            DarkDialog.Setup(this, "Info", new Size(340, 130), 9.75F);

            Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(316, 64), TextAlign = ContentAlignment.MiddleCenter });
            var btnOk = DarkDialog.WideButton("OK", new Point(125, 88), DialogResult.OK);
            Controls.Add(btnOk);
            AcceptButton = CancelButton = btnOk;
        }
    }
}
