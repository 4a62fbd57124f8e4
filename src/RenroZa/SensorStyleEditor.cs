/*
 * Works only by side effects: after a small OK/Cancel dialog it copies the edited layer's style
 * onto the other sensor layers of its canvas and/or writes those style values to the defaults
 * file, and it always hands back the property value it was given. CopyStyle and ToDefaults list
 * the same style properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SensorLayer = RenroZa.LayeredCanvas.SensorLayer;

namespace RenroZa
{
    /// <summary>
    /// Property-grid editor of a sensor layer's style: copies it to every sensor layer of the same
    /// canvas and/or saves it as the default for new sensor layers.
    /// </summary>
    public class SensorStyleEditor : UITypeEditor
    {
        /// <summary>
        /// Passed to SensorStyleDefaults.Save as it is, with no directory part.
        /// </summary>
        public const string DefaultsFile = "sensor-defaults.txt";

        /// <summary>
        /// Modal makes the property grid offer a button that opens EditValue.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) => UITypeEditorEditStyle.Modal;

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var layer = context?.Instance as SensorLayer;
            var edSvc = provider?.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            // Without a sensor layer instance or the grid's editor service there is nothing to
            // edit, so the value is returned untouched.
            if (layer == null || edSvc == null) return value;

            using (Form dlg = new Form())
            {
                DarkDialog.Setup(dlg, "Sensor Style", new Size(330, 130), start: FormStartPosition.CenterScreen);
                var chkAll = new CheckBox { Text = "Apply this style to all sensors", Location = new Point(15, 15), AutoSize = true, Checked = true };
                var chkDefault = new CheckBox { Text = "Save as default for new sensors", Location = new Point(15, 45), AutoSize = true };
                dlg.Controls.AddRange(new Control[] { chkAll, chkDefault });
                DarkDialog.AddOkCancel(dlg, DarkDialog.FlatButton("OK", new Point(140, 88), DialogResult.OK, border: Color.Empty), DarkDialog.FlatButton("Cancel", new Point(230, 88), DialogResult.Cancel, border: Color.Empty));

                // Cancel or closing the dialog changes nothing.
                if (edSvc.ShowDialog(dlg) != DialogResult.OK) return value;

                LayeredCanvas canvas = layer.GetParentCanvas();
                // A layer with no parent canvas skips the copy but can still save defaults below.
                if (chkAll.Checked && canvas != null)
                {
                    // The edited layer is excluded because it is the source of the copy.
                    foreach (var other in canvas.Layers.OfType<SensorLayer>().Where(l => l != layer))
                        CopyStyle(layer, other);
                    // One repaint after all layers have changed.
                    canvas.Invalidate();
                }
                // Independent of the first check box, so both, either or neither may apply.
                if (chkDefault.Checked)
                    ToDefaults(layer).Save(DefaultsFile);
            }
            return value;
        }

        /// <summary>
        /// Copies only look-related properties (fonts, alignment, colors, borders, header and
        /// unit/max-min display); the target keeps its place, size and sensor.
        /// </summary>
        private static void CopyStyle(SensorLayer from, SensorLayer to)
        {
            to.Font = from.Font;
            to.Align = from.Align;
            to.ForeColor = from.ForeColor;
            to.BackColor = from.BackColor;
            to.DrawBorder = from.DrawBorder;
            to.BorderColor = from.BorderColor;
            to.UseAlarmColors = from.UseAlarmColors;
            to.AlarmForeColor = from.AlarmForeColor;
            to.AlarmBackColor = from.AlarmBackColor;
            to.AlarmBorderColor = from.AlarmBorderColor;
            to.ShowUnits = from.ShowUnits;
            to.ShowMaxMin = from.ShowMaxMin;
            to.HeaderForeColor = from.HeaderForeColor;
            to.HeaderBackColor = from.HeaderBackColor;
            to.HeaderDrawBorder = from.HeaderDrawBorder;
            to.HeaderBorderColor = from.HeaderBorderColor;
            to.ShowHeader = from.ShowHeader;
            to.HeaderFont = from.HeaderFont;
        }

        /// <summary>
        /// Takes the same eighteen properties as CopyStyle, so a style property added to one list
        /// needs adding to the other.
        /// </summary>
        private static SensorStyleDefaults ToDefaults(SensorLayer l) => new SensorStyleDefaults
        {
            Font = l.Font,
            Align = l.Align,
            ForeColor = l.ForeColor,
            BackColor = l.BackColor,
            DrawBorder = l.DrawBorder,
            BorderColor = l.BorderColor,
            UseAlarmColors = l.UseAlarmColors,
            AlarmForeColor = l.AlarmForeColor,
            AlarmBackColor = l.AlarmBackColor,
            AlarmBorderColor = l.AlarmBorderColor,
            ShowUnits = l.ShowUnits,
            ShowMaxMin = l.ShowMaxMin,
            HeaderForeColor = l.HeaderForeColor,
            HeaderBackColor = l.HeaderBackColor,
            HeaderDrawBorder = l.HeaderDrawBorder,
            HeaderBorderColor = l.HeaderBorderColor,
            ShowHeader = l.ShowHeader,
            HeaderFont = l.HeaderFont
        };
    }
}
