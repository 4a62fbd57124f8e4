using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Floating property window of the canvas editor: edits the selected layer and repaints the
    /// canvas after every change. Closing it leaves design mode instead of destroying it.
    /// </summary>
    public class FormCanvasProperties : Form
    {
        public LayeredCanvas canvas;
        public UCVisualisation VisualizationForm;
        public PropertyGrid propertyGrid;

        public FormCanvasProperties()
        {
            Text = "Properties";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(32, 43, 56);
            ClientSize = new Size(300, 520);

            propertyGrid = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                ToolbarVisible = false,
                Font = new Font("Segoe UI", 9F)
            };
            propertyGrid.PropertyValueChanged += (s, e) => canvas?.Invalidate();
            Controls.Add(propertyGrid);
        }

        /// <summary>
        /// The window belongs to the form hosting the canvas, so it stays above it and closes with
        /// it; it opens at that form's right edge.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Form owner = VisualizationForm?.FindForm();
            if (owner != null)
            {
                Owner = owner;
                Location = new Point(Math.Max(owner.Left, owner.Right - Width - 20), owner.Top + 80);
            }
            base.OnLoad(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                if (VisualizationForm != null)
                    VisualizationForm.HidePropertiesAndExitEditMode();
                else
                    Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
