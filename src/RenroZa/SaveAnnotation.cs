/*
 * Builds a fixed-size dialog with a one-line name box and a multi-line comment box; callers may
 * prefill the comments with SetComments, show it, and on OK read the results with GetName and
 * GetComments.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Asks for the name and comment lines of a new chart annotation; OK means save.
    /// EditAnnotation builds on it.
    /// </summary>
    public class SaveAnnotation : Form
    {
        /// <summary>
        /// Protected so a derived dialog can fill and read the same boxes.
        /// </summary>
        protected readonly TextBox txtName, txtComments;

        public SaveAnnotation()
        {
            DarkDialog.Setup(this, "Save annotation", new Size(420, 330), 9.75F, FormStartPosition.CenterScreen);

            Controls.Add(new Label { Text = "Name", Location = new Point(12, 12), AutoSize = true });
            txtName = new TextBox { Location = new Point(12, 34), Size = new Size(396, 24), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            Controls.Add(new Label { Text = "Comments", Location = new Point(12, 68), AutoSize = true });
            // AcceptsReturn lets Enter start a new comment line instead of going to the form's
            // accept button, if one is set.
            txtComments = new TextBox { Location = new Point(12, 90), Size = new Size(396, 186), Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            Controls.Add(txtName);
            Controls.Add(txtComments);

            DarkDialog.AddOkCancel(this, DarkDialog.WideButton("Save", new Point(222, 288), DialogResult.OK), DarkDialog.WideButton("Cancel", new Point(318, 288), DialogResult.Cancel));
        }

        public void SetComments(List<string> comments)
        {
            // A null list throws here; each list entry becomes one line of the box.
            txtComments.Lines = comments.ToArray();
        }

        public string GetName()
        {
            return txtName.Text;
        }

        public List<string> GetComments()
        {
            // Lines come back as typed, blank ones included.
            return txtComments.Lines.ToList();
        }
    }
}
