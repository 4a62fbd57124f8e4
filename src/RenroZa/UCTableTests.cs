/*
 * A grid of saved tests with four action buttons below it. Each button, and a double click on a
 * row, builds a LoadTestEventArgs with its own flags and passes it to Raise. Raise adds the
 * selected row's test.dat path and raises LoadTest. Each row's Tag holds the test folder, taken
 * from SubPath or built from the start date and test name. LoadTests refills the grid in the order
 * ObjectSerialize returns, while AddTest replaces any row for the same folder and puts the test on
 * top.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa
{
    /// <summary>
    /// "Test Files" view: the saved tests (name, start, end, duration, comments), newest first, with actions
    /// Load (also double click), Export CSV, Export PDF and View in Visualizer, each raising LoadTest with the test's test.dat.
    /// </summary>
    public class UCTableTests : UserControl
    {
        public event LoadTestEventHandler LoadTest;
        private readonly DataGridView grid = UCTableAlarms.DarkGrid();

        public UCTableTests()
        {
            foreach (var c in new[] { "Name", "Start", "End", "Duration", "Comments" })
                grid.Columns.Add(c, c);
            // Column 4 is Comments. With weight 200 against the default 100 of the other four, it
            // gets 200 / 600, a third of the width.
            grid.Columns[4].FillWeight = 200;
            // RowIndex is -1 for a double click on the header, which must not load anything.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Raise(new LoadTestEventArgs()); };

            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(0, 6, 0, 0) };
            // A factory rather than one object, so each click gets a fresh args instance before
            // Raise writes its file path.
            pnl.Controls.Add(ActionButton("Load", () => new LoadTestEventArgs()));
            pnl.Controls.Add(ActionButton("Export CSV", () => new LoadTestEventArgs { bExportCSV = true }));
            pnl.Controls.Add(ActionButton("Export PDF", () => new LoadTestEventArgs { bExportPDF = true }));
            pnl.Controls.Add(ActionButton("View in Visualizer", () => new LoadTestEventArgs { bViewInVisualizer = true }));
            Controls.Add(grid);
            Controls.Add(pnl);
        }

        private Button ActionButton(string text, Func<LoadTestEventArgs> args)
        {
            var b = DarkDialog.FlatButton(text, Point.Empty, DialogResult.None, new Size(110, 30));
            b.AutoSize = true;
            // AutoSize may widen a button for longer text, but never below the 110 x 30 it was
            // created with.
            b.MinimumSize = b.Size;
            b.Font = new Font("Segoe UI", 9F);
            b.Click += (s, e) => Raise(args());
            return b;
        }

        // Raises the action for the selected test; the row's Tag is the test's folder.
        private void Raise(LoadTestEventArgs e)
        {
            // With no current row, no event is raised and the action is dropped.
            if (grid.CurrentRow == null)
                return;
            e.file = Path.Combine((string)grid.CurrentRow.Tag, "test.dat");
            LoadTest?.Invoke(this, e);
        }

        public void LoadTests(bool byDate, bool byComments, DateTime from, DateTime to, string commentFilter)
        {
            grid.Rows.Clear();
            // A null result is treated as no tests. Inserting at Rows.Count appends, so the
            // returned order is kept.
            foreach (var t in ObjectSerialize.LoadTestsDetailsByDate(byDate, byComments, from, to, commentFilter) ?? Enumerable.Empty<CTest>())
                AddRow(grid.Rows.Count, t);
        }

        // After a save: SerializeN wrote the test to Tests\yyyyMMdd\name, which its CTest does not carry.
        public void AddTest(CTest t)
        {
            // The matching rows are copied with ToList first, because removing rows while
            // enumerating the live collection would change it mid-loop.
            foreach (var r in grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Tag == Folder(t)).ToList())
                grid.Rows.Remove(r);
            AddRow(0, t);
        }

        /// <summary>
        /// SubPath wins when set; otherwise the folder is StartupPath\Tests\yyyyMMdd\TestName,
        /// where yyyyMMdd comes from StartTime.
        /// </summary>
        private static string Folder(CTest t) =>
            t.SubPath ?? Path.Combine(Application.StartupPath, "Tests", t.StartTime.ToString("yyyyMMdd"), t.TestName);

        private void AddRow(int index, CTest t)
        {
            // An unparsable Duration leaves sec at 0, giving 00:00:00. Hours do not wrap: 3725
            // shows 01:02:05 and 90000 shows 25:00:00.
            long.TryParse(t.Duration, out long sec);
            grid.Rows.Insert(index, t.TestName, Stamp(t.DateTimeStart), Stamp(t.DatetimeEnd),
                string.Format("{0:00}:{1:00}:{2:00}", sec / 3600, sec / 60 % 60, sec % 60), string.Join(" ", t.TestComments ?? new System.Collections.Generic.List<string>()));
            grid.Rows[index].Tag = Folder(t);
        }

        /// <summary>
        /// A 14-digit yyyyMMddHHmmss stamp is reformatted. Any other text is shown unchanged, and
        /// null stays null.
        /// </summary>
        private static string Stamp(string s) =>
            DateTime.TryParseExact(s, "yyyyMMddHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("yyyy-MM-dd HH:mm:ss") : s;
    }
}
