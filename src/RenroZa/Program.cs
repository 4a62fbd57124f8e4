/*
 * Starts the program: it checks the installed framework, sets the default culture for threads to
 * en-GB, widens the thread pool, ends other processes with the same name and installs handlers for
 * unhandled exceptions. Only after all of this does it run Form_Dashboard as the main window.
 */
using CsvHelper;
using System;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;


namespace RenroZa
{
    static class Program
    {
        /// <summary>
        /// Die Hauptanwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            InstallerChecks.Get45or451FromRegistry();
            //we want the date in the dd/MM/yyyy format regardless of the users current culture settings

            CultureInfo ci = CultureInfo.GetCultureInfo("en-GB");
            CultureInfo.DefaultThreadCurrentCulture = ci;
            CultureInfo.DefaultThreadCurrentUICulture = ci;
            // A minimum of 100 worker and I/O threads lets the pool create that many threads on
            // demand without its usual ramp-up delay. The return values are ignored, so a rejected
            // setting goes unnoticed.
            System.Threading.ThreadPool.SetMinThreads(100, 100);
            System.Threading.ThreadPool.SetMaxThreads(200, 200);
            // Runs before the form opens, so the new instance starts alone.
            KillExistingProcesses();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions on the UI thread are shown in full, and the program keeps running.
            Application.ThreadException += new ThreadExceptionEventHandler(ThreadException); // handle thread exceptions
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            Application.Run(new Form_Dashboard());
        }

        private static void ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.ToString(), "Unhandled Exception");
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The loop never ends, so a non-UI thread with an unhandled exception is parked
            // instead of returning.
            try // by calling thread sleep, the error can still be logged
            {
                while (true) Thread.Sleep(100000);
            }
            catch { }
        }

        static void KillExistingProcesses()
        {
            // A failure to list or kill a process, such as denied access or a process that has
            // already exited, is ignored, and startup continues.
            try
            {
                Process currentProc = Process.GetCurrentProcess();
                Process[] procs = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);
                foreach (Process p in procs)
                {
                    // Matching by name would include this process too, so the Id check keeps it
                    // alive.
                    if (p.Id != currentProc.Id)
                        p.Kill();
                }
            } catch { }
        }
    }
}
