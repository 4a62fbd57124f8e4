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
        protected readonly TextBox txtName, txtComments;

        public SaveAnnotation()
        {
            Text = "Save annotation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            BackColor = Color.FromArgb(26, 36, 46);
            ForeColor = Color.White;
            Font = new Font("Segoe UI", 9.75F);
            ClientSize = new Size(420, 330);

            Controls.Add(new Label { Text = "Name", Location = new Point(12, 12), AutoSize = true });
            txtName = new TextBox { Location = new Point(12, 34), Size = new Size(396, 24), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            Controls.Add(new Label { Text = "Comments", Location = new Point(12, 68), AutoSize = true });
            txtComments = new TextBox { Location = new Point(12, 90), Size = new Size(396, 186), Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White };
            Controls.Add(txtName);
            Controls.Add(txtComments);

            AcceptButton = AddButton("Save", DialogResult.OK, 222);
            CancelButton = AddButton("Cancel", DialogResult.Cancel, 318);
        }

        public void SetComments(List<string> comments)
        {
            txtComments.Lines = comments.ToArray();
        }

        public string GetName()
        {
            return txtName.Text;
        }

        public List<string> GetComments()
        {
            return txtComments.Lines.ToList();
        }

        protected Button AddButton(string text, DialogResult r, int x)
        {
            var b = new Button { Text = text, DialogResult = r, Location = new Point(x, 288), Size = new Size(90, 30), FlatStyle = FlatStyle.Flat, BackColor = Color.FromArgb(32, 43, 56), UseVisualStyleBackColor = false };
            b.FlatAppearance.BorderColor = Color.FromArgb(44, 60, 77);
            Controls.Add(b);
            return b;
        }
    }
}
