using System.Collections.Generic;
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
            AddButton("Delete", DialogResult.Abort, 12);
        }

        public void Set(string name, List<string> comments)
        {
            txtName.Text = name;
            SetComments(comments);
        }
    }
}
