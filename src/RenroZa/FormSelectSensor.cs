/*
 * Lets the user pick one connected sensor from a list showing name and serial code. Each row's Tag
 * holds its CSensor. SetSensors fills the list and preselects the first row. The public
 * SelectedSensor field follows the list selection and is what the caller reads after the dialog
 * closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Dialog listing the connected sensors (name and serial) to pick one for a canvas sensor tile.
    /// </summary>
    public class FormSelectSensor : Form
    {
        /// <summary>
        /// Null when the list is empty or the user clears the selection.
        /// </summary>
        public CSensor SelectedSensor = null;
        private readonly ListView lvSensors;

        public FormSelectSensor()
        {
            DarkDialog.Setup(this, "Select Sensor", new Size(360, 320));

            lvSensors = new ListView
            {
                Location = new Point(15, 15), Size = new Size(330, 245), View = View.Details, FullRowSelect = true, MultiSelect = false,
                HideSelection = false, BackColor = Color.FromArgb(32, 43, 56), ForeColor = Color.White, BorderStyle = BorderStyle.FixedSingle
            };
            lvSensors.Columns.Add("Sensor", 190);
            lvSensors.Columns.Add("Serial", 130);
            // Clicking empty space deselects the row, and then the field becomes null.
            lvSensors.SelectedIndexChanged += (s, e) => SelectedSensor = lvSensors.SelectedItems.Count > 0 ? (CSensor)lvSensors.SelectedItems[0].Tag : null;
            // A double-click closes only when a sensor is selected, so a double-click on empty
            // space does nothing.
            lvSensors.DoubleClick += (s, e) => { if (SelectedSensor != null) DialogResult = DialogResult.OK; };

            Controls.Add(lvSensors);
            // OK closes with DialogResult.OK even when nothing is selected, so callers still get
            // SelectedSensor as null in that case.
            DarkDialog.AddOkCancel(this, DarkDialog.FlatButton("OK", new Point(170, 278), DialogResult.OK), DarkDialog.FlatButton("Cancel", new Point(260, 278), DialogResult.Cancel));
        }

        public void SetSensors(Dictionary<string, CSensor> sensors)
        {
            // Rows follow the dictionary's enumeration order. Earlier rows are removed first, so
            // calling this again replaces the list.
            lvSensors.Items.Clear();
            foreach (CSensor sensor in sensors.Values)
                lvSensors.Items.Add(new ListViewItem(new[] { sensor.DisplayName, sensor.SensorSerialCode }) { Tag = sensor });
            SelectedSensor = null;
            if (lvSensors.Items.Count > 0)
            {
                lvSensors.Items[0].Selected = true;
                // Set directly as well, so the field holds the first sensor whether or not the
                // selection event has already run.
                SelectedSensor = (CSensor)lvSensors.Items[0].Tag;
            }
        }
    }
}
