using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MbComm;

namespace RenroZa.Tests
{
    /// <summary>
    /// A CSensorLogic joined to the dashboard's controls the way Form_Dashboard joins them.
    /// </summary>
    public sealed class Joined : System.IDisposable
    {
        public readonly Form Form = new Form();
        public readonly UCGraph Graph = new UCGraph();
        public readonly CSensorLogic Logic = new CSensorLogic(null);

        public Joined(bool detect = true)
        {
            Form.Controls.Add(Graph);
            // The graph needs a window handle for the polling thread's Invoke; the form is not shown.
            var handle = Graph.Handle;
            COptions.SetOptions(new StartUpOtions { bUseBluetooth = false, ScanningRate = (int)EScaneRate.scan500ms });
            MbProcess.devicesDetected = new List<WDevice>();
            if (detect)
                Logic.DetectSensors(false);
            Associate(Logic);
        }

        /// <summary>
        /// Joins logic to the graph and to new tables, which are disposed with this.
        /// </summary>
        public void Associate(CSensorLogic logic)
        {
            var selection = new FormGraphSelection();
            var tables = new Control[] { new UCTableSensors(), new UCTableReadings(), new UCTableAlarms(), new UCVisualisation() };
            disposables.Add(selection);
            disposables.AddRange(tables);
            logic.AssociateSensorsUC(selection, (UCTableSensors)tables[0], Graph, (UCTableReadings)tables[1], (UCTableAlarms)tables[2], (UCVisualisation)tables[3]);
        }

        private readonly List<System.IDisposable> disposables = new List<System.IDisposable>();

        /// <summary>
        /// Keeps the UI thread answering the polling thread's Invoke calls for a while.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            for (int i = 0; i < milliseconds / 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            Logic.StopStests();
            disposables.ForEach(d => d.Dispose());
            Form.Dispose();
        }
    }
}
