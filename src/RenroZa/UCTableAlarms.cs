/*
 * A dark, read-only grid that logs alarms. Its static DarkGrid is the factory that UCTableTests
 * also uses for its own grid. AddAlarm inserts each event at row 0, so the latest one added stays
 * on top, and Clear empties the log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// Alarm log: one row per alarm event (sensor, time, value), newest first.
    /// </summary>
    public class UCTableAlarms : UserControl
    {
        /// <summary>
        /// Built by DarkGrid before the constructor adds the Sensor, Time and Value columns that
        /// AddAlarm fills in that order.
        /// </summary>
        private readonly DataGridView grid = DarkGrid();

        public UCTableAlarms()
        {
            grid.Columns.Add("Sensor", "Sensor");
            grid.Columns.Add("Time", "Time");
            grid.Columns.Add("Value", "Value");
            Controls.Add(grid);
        }

        // A read-only, full-row-select grid in the dashboard's dark colours.
        public static DataGridView DarkGrid()
        {
            Color back = Color.FromArgb(26, 36, 46), row = Color.FromArgb(32, 43, 56);
            // Fill mode shares the width among columns by FillWeight, and with only a vertical
            // scroll bar the columns never overflow sideways.
            var g = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                RowHeadersVisible = false, ScrollBars = ScrollBars.Vertical, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = back, BorderStyle = BorderStyle.None,
                GridColor = Color.FromArgb(60, 72, 86), EnableHeadersVisualStyles = false, Font = new Font("Segoe UI", 10F),
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing, ColumnHeadersHeight = 32
            };
            // These header colours take effect only because EnableHeadersVisualStyles is false
            // above; otherwise the visual style would draw the headers.
            g.ColumnHeadersDefaultCellStyle.BackColor = back;
            g.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            g.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            g.DefaultCellStyle.BackColor = row;
            g.DefaultCellStyle.ForeColor = Color.White;
            g.DefaultCellStyle.SelectionBackColor = Color.FromArgb(57, 92, 130);
            g.DefaultCellStyle.SelectionForeColor = Color.White;
            return g;
        }

        public void Clear()
        {
            grid.Rows.Clear();
        }

        public void AddAlarm(string sensor, DateTime time, string value)
        {
            // Values follow the column order, with the time in 24-hour form, so 2:05:09 pm shows
            // as 14:05:09.
            grid.Rows.Insert(0, sensor, time.ToString("yyyy-MM-dd HH:mm:ss"), value);
        }
    }
}
