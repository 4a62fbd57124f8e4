using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Edits an existing chart annotation. ShowDialog returns OK (save), Cancel or Abort (delete).
    /// </summary>
    public class EditAnnotation : SaveAnnotation
    {
        public EditAnnotation()
        {
            Text = "Edit annotation";
            Controls.Add(DarkDialog.WideButton("Delete", new Point(12, 288), DialogResult.Abort));
        }

        public void Set(string name, List<string> comments)
        {
            txtName.Text = name;
            SetComments(comments);
        }
    }
}
