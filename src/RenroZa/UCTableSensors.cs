using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// "Connected Sensors" view: a scrolling flow of one UCTileSensor tile per sensor, keyed by sensor name.
    /// </summary>
    public class UCTableSensors : UserControl
    {
        public Dictionary<string, UCTileSensor> dUCSensors = new Dictionary<string, UCTileSensor>();
        protected readonly FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public UCTableSensors()
        {
            Controls.Add(flp);
        }

        public void SetSensors(Dictionary<string, CSensor> sensors)
        {
            ClearSensors();
            flp.SuspendLayout();
            foreach (var kv in sensors)
            {
                var tile = new UCTileSensor();
                tile.SetSensor(kv.Value);
                tile.SetSensorLogic(kv.Value.mSensorLogic);
                tile.SetVals();
                dUCSensors[kv.Key] = tile;
                flp.Controls.Add(tile);
            }
            flp.ResumeLayout();
        }

        public void ClearSensors()
        {
            foreach (var tile in dUCSensors.Values)
                tile.Dispose();
            flp.Controls.Clear();
            dUCSensors.Clear();
        }

        // May be called from the polling thread.
        public void UpdateLabels()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(UpdateLabels));
                return;
            }
            foreach (var tile in dUCSensors.Values)
                tile.UpdateLabel();
        }
    }
}
