/*
 * Gives the property grid a modal dialog for editing text that spans several lines. EditValue gets
 * the Windows Forms editor service from the provider and builds a fixed-size form with a filling
 * text box and an OK button. It returns the edited text only when the dialog closes with OK.
 * Otherwise, or when the service is unavailable, the original value comes back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RenroZa
{
    public class MultilineTextEditor : UITypeEditor
    {
	    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

	    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // A null provider leaves edSvc null through the ?. operator, which skips the dialog.
            IWindowsFormsEditorService edSvc = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if (edSvc != null)
            {
                using (Form dlg = new Form())
                using (TextBox txt = new TextBox())
                {
                    dlg.Text = "Editar texto multilínea";
                    dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.MinimizeBox = false;
                    dlg.MaximizeBox = false;
                    dlg.Width = 400;
                    dlg.Height = 300;
                    dlg.ShowInTaskbar = false;

                    txt.Multiline = true;
                    txt.Dock = DockStyle.Fill;
                    txt.ScrollBars = ScrollBars.Both;
                    txt.AcceptsReturn = true;
                    txt.AcceptsTab = true;
                    // A null value opens the box empty.
                    txt.Text = value?.ToString() ?? "";

                    dlg.Controls.Add(txt);

                    // Its DialogResult closes the dialog with OK when clicked.
                    Button ok = new Button() { Text = "Aceptar", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                    dlg.Controls.Add(ok);
                    dlg.AcceptButton = ok;

                    // Showing through the service parents the dialog to the designer.
                    if (edSvc.ShowDialog(dlg) == DialogResult.OK)
                    {
                        return txt.Text;
                    }
                }
            }
            return value;
        }
	}
}
