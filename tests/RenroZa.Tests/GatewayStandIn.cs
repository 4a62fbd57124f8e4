using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The program keeps its options and sensors in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenroZa.Tests
{
    /// <summary>
    /// Runs the gateway stand-in (stubs/gateway/gateway.py) on a pseudo-terminal linked at Link
    /// (or at the link given), with the channels given as gateway.conf lines.
    /// </summary>
    public sealed class GatewayStandIn : IDisposable
    {
        public const string Link = "/dev/ttyUSB9", SecondLink = "/dev/ttyUSB8";
        private readonly Process process;
        private readonly string ConfFile = Path.GetTempFileName();

        public GatewayStandIn(params string[] channels) : this(Link, channels) { }

        public GatewayStandIn(string link, string[] channels)
        {
            File.WriteAllLines(ConfFile, channels);
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            process = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs/gateway/gateway.py") + "\" \"" + ConfFile + "\" " + link) { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists(link); i++)
                Thread.Sleep(50);
        }

        /// <summary>Stops the stand-in's process, so requests go unanswered and time out.</summary>
        public void Pause() => Process.Start("kill", "-STOP " + process.Id).WaitForExit();

        public void Dispose()
        {
            // SIGTERM lets the stand-in remove its link; SIGCONT lets a paused one take it.
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            Process.Start("kill", "-CONT " + process.Id).WaitForExit();
            process.WaitForExit(2000);
            File.Delete(ConfFile);
        }
    }
}
