/*
 * Execute opens the named port exclusively through kernel32, clears pending line errors, reads its
 * device control block, clears one flag bit and writes the block back, then closes the handle;
 * because of the exclusive open it has to run while no SerialPort holds the port.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace RenroZa
{
    /// <summary>
    /// Clears the "abort on error" flag of a Windows COM port before SerialPort opens it, so a line
    /// error does not make every later read and write fail. Other systems have no such flag.
    /// </summary>
    public static class SerialPortFixer
    {
        private const uint GENERIC_READ_WRITE = 0xC0000000;
        private const int OPEN_EXISTING = 3;
        /// <summary>
        /// Bit index of fAbortOnError inside the packed DCB flag word.
        /// </summary>
        private const int ABORT_ON_ERROR_BIT = 14;

        /// <summary>
        /// Sequential layout mirrors the Win32 DCB field order; its one-bit fields are all packed
        /// into Flags.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct Dcb
        {
            public int DCBlength;
            public int BaudRate;
            public int Flags;
            public short wReserved;
            public short XonLim;
            public short XoffLim;
            public byte ByteSize;
            public byte Parity;
            public byte StopBits;
            public byte XonChar;
            public byte XoffChar;
            public byte ErrorChar;
            public byte EofChar;
            public byte EvtChar;
            public short wReserved1;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern SafeFileHandle CreateFile(string name, uint access, int share, IntPtr security, int creation, int flags, IntPtr template);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool GetCommState(SafeFileHandle handle, ref Dcb dcb);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetCommState(SafeFileHandle handle, ref Dcb dcb);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool ClearCommError(SafeFileHandle handle, out int errors, IntPtr stat);

        public static void Execute(string portName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            // Only names starting with COM, such as COM3, get past here; null is rejected too.
            if (portName == null || !portName.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid serial port name", "portName");

            // The \\.\ prefix lets names such as COM10 open; share mode 0 asks for exclusive
            // access, so opening fails if the port is already open.
            using (var handle = CreateFile(@"\\.\" + portName, GENERIC_READ_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, 0, IntPtr.Zero))
            {
                if (handle.IsInvalid)
                    throw new IOException("Cannot open " + portName, new Win32Exception(Marshal.GetLastWin32Error()));
                int errors;
                // Clears any error state pending on the port before the settings are read.
                ClearCommError(handle, out errors, IntPtr.Zero);
                var dcb = new Dcb();
                // GetCommState expects DCBlength set to the structure size.
                dcb.DCBlength = Marshal.SizeOf(dcb);
                if (!GetCommState(handle, ref dcb))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                // 1 << 14 is 0x4000; the mask clears that bit and keeps every other flag.
                dcb.Flags &= ~(1 << ABORT_ON_ERROR_BIT);
                if (!SetCommState(handle, ref dcb))
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
