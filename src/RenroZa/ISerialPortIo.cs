/*
 * Disposable line-oriented text channel exposing a port name, single-line reads and writes.
 */
using System;

namespace RenroZa
{
    public interface ISerialPortIo : IDisposable
    {
        string PortName { get; }

        string ReadLine();

        void WriteLine(string text);
    }
}
