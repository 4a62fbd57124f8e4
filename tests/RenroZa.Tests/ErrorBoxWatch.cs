using System;
using System.Linq;
using System.Windows.Forms;

namespace RenroZa.Tests
{
    /// <summary>
    /// Closes the message box titled "Error" as soon as it is shown (the timer ticks in the
    /// caller's DoEvents or in the box's own loop) and records that it was shown.
    /// </summary>
    public sealed class ErrorBoxWatch : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 50 };

        public bool Shown { get; private set; }

        public ErrorBoxWatch()
        {
            timer.Tick += (o, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text == "Error");
                if (box == null) return;
                Shown = true;
                box.Close();
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }
}
