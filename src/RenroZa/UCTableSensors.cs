/*
 * Shows one tile per sensor in a scrolling flow panel and keeps dUCSensors, keyed by sensor name,
 * in step with the panel's controls. SetSensors first calls ClearSensors to dispose the old tiles,
 * then builds and fills each new tile. When OpensSettings is true, it wires every tile to open a
 * modal settings dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// "Connected Sensors" view: a scrolling flow of one UCTileSensor tile per sensor, keyed by sensor name.
    /// Clicking a tile opens the sensor's settings (FormSensorSettings).
    /// </summary>
    public class UCTableSensors : UserControl
    {
        public Dictionary<string, UCTileSensor> dUCSensors = new Dictionary<string, UCTileSensor>();
        private readonly FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        protected virtual bool OpensSettings => true;

        public UCTableSensors()
        {
            Controls.Add(flp);
        }

        public void SetSensors(Dictionary<string, CSensor> sensors)
        {
            ClearSensors();
            // Suspends layout so the panel arranges itself once, after all tiles are added.
            flp.SuspendLayout();
            foreach (var kv in sensors)
            {
                var tile = new UCTileSensor();
                tile.SetSensor(kv.Value);
                tile.SetSensorLogic(kv.Value.mSensorLogic);
                tile.SetVals();
                if (OpensSettings)
                    OpenSettingsOnClick(tile, kv.Value);
                dUCSensors[kv.Key] = tile;
                flp.Controls.Add(tile);
            }
            flp.ResumeLayout();
        }

        // The tile's labels cover it, so every child answers the click.
        private void OpenSettingsOnClick(Control c, CSensor s)
        {
            c.Click += (o, e) =>
            {
                // The using block disposes each dialog after ShowDialog returns; the owner is this
                // control's form.
                using (var f = new FormSensorSettings(s))
                    f.ShowDialog(FindForm());
            };
            // Only controls already inside the tile get the handler; ones added later do not.
            foreach (Control child in c.Controls)
                OpenSettingsOnClick(child, s);
        }

        public void ClearSensors()
        {
            // Tiles are disposed before both collections are cleared, so none is left holding
            // resources.
            foreach (var tile in dUCSensors.Values)
                tile.Dispose();
            flp.Controls.Clear();
            dUCSensors.Clear();
        }

        public void UpdateLabels()
        {
            foreach (var tile in dUCSensors.Values)
                tile.UpdateLabel();
        }
    }
}
