/*
 * Shows a name box and a check box; the caller proposes a name with SetName, shows the dialog,
 * then reads GetName and bAll.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Dialog asking the name under which the canvas layout is saved, and whether it also becomes
    /// the start-up layout.
    /// </summary>
    public class SaveLayout : Form
    {
        /// <summary>
        /// Written only by the click handler on the button AddOkCancel returns; otherwise it stays
        /// false whatever the check box shows.
        /// </summary>
        public bool bAll = false;
        private readonly TextBox txtName;
        private readonly CheckBox chkAll;

        public SaveLayout()
        {
            DarkDialog.Setup(this, "Save Layout", new Size(340, 150));

            var lbl = new Label { Text = "Layout name", Location = new Point(15, 15), AutoSize = true };
            txtName = new TextBox { Location = new Point(15, 40), Width = 310, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            chkAll = new CheckBox { Text = "Also use as the start-up layout", Location = new Point(15, 75), AutoSize = true };

            Controls.AddRange(new Control[] { lbl, txtName, chkAll });
            DarkDialog.AddOkCancel(this, DarkDialog.FlatButton("OK", new Point(150, 110), DialogResult.OK), DarkDialog.FlatButton("Cancel", new Point(240, 110), DialogResult.Cancel))
                .Click += (s, e) => bAll = chkAll.Checked;
        }

        public void SetName(string name) => txtName.Text = name;

        /// <summary>
        /// Trimmed, unlike SetName's input: " Plant A " comes back as "Plant A", and a name of
        /// blanks gives an empty string.
        /// </summary>
        public string GetName() => txtName.Text.Trim();
    }
}
