/*
 * Wraps a System.IO.Ports.SerialPort that is opened at construction with fixed 1000 ms read and
 * write timeouts. Reads, writes, buffer control and event subscriptions pass straight through to
 * it. The main work is shutdown: SafeDisconnect suppresses the finalizers of the port and its
 * internal stream, stops the stream's background event thread through reflection on private
 * framework fields, and then closes the stream and the port, ignoring errors. The same path runs
 * from Dispose and when setup fails after Open. Close does nothing, so Dispose is the only member
 * that releases the port.
 */
namespace RenroZa
{
    using System;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Threading;

    public class SerialPortIo : ISerialPortIo, IDisposable
    {

        public readonly SerialPort _port;
        private readonly Stream _internalSerialStream;

        /// <summary>
        /// Throws ArgumentNullException on a null config and runs SerialPortFixer on the port name
        /// before opening. A failure after Open closes the port through SafeDisconnect and
        /// rethrows. If BaseStream itself threw, the private internalSerialStream field is read by
        /// reflection to find the stream. If that field does not exist, the original exception is
        /// rethrown at once.
        /// </summary>
        public SerialPortIo(SerialPortConfig portConfig)
        {
            if (portConfig == null)
                throw new ArgumentNullException("portConfig");

            SerialPortFixer.Execute(portConfig.Name);

            var sp = new SerialPort(portConfig.Name, portConfig.BaudRate, portConfig.Parity, portConfig.DataBits, portConfig.StopBits)
            {
                RtsEnable = portConfig.RtsEnable,
                DtrEnable = portConfig.DtrEnable,
                ReadTimeout = 1000,
                WriteTimeout = 1000,
            };
            sp.Open();
            try
            {
                _internalSerialStream = sp.BaseStream;
                _port = sp;
                // Drops bytes left over from before this connection, so the first read sees only
                // new data.
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
            }
            catch (Exception)
            {
                var stream = _internalSerialStream;
                if (stream == null)
                {
                    FieldInfo fieldInfo = typeof(SerialPort).GetField("internalSerialStream", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (fieldInfo == null)
                    {
                        throw;
                    }
                    stream = (Stream)fieldInfo.GetValue(sp);
                }
                SafeDisconnect(sp, stream);
                throw;
            }
        }

        public string ReadExisting()
        {
            return _port.ReadExisting();
        }

        public void Write(string t)
        {
            _port.Write(t);
        }

        /// <summary>
        /// Blocks until at least one byte is available and returns how many were copied, at most
        /// count. If no data arrives within 1000 ms, SerialPort throws TimeoutException.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            return _port.Read(buffer, offset, count);
        }

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so handlers must not touch UI
        /// controls directly.
        /// </summary>
        public void DataReceivedAdd(SerialDataReceivedEventHandler handler)
        {
            _port.DataReceived += handler;
        }

        public void DataReceivedRemove(SerialDataReceivedEventHandler handler)
        {
            _port.DataReceived -= handler;
        }

        public void DataErrorAdd(SerialErrorReceivedEventHandler handler)
        {
            _port.ErrorReceived += handler;
        }

        public void DataErrorRemove(SerialErrorReceivedEventHandler handler)
        {
            _port.ErrorReceived -= handler;
        }

        public int BytesToRead
        {
            get
            {
                return _port.BytesToRead;
            }
        }

        public void DiscardInBuffer()
        {
            _port.DiscardInBuffer();
        }

        public void DiscardOutBuffer()
        {
            _port.DiscardOutBuffer();
        }

        public void Flush()
        {

            _port.BaseStream.Flush();
        }

        public string PortName
        {
            get
            {
                return _port.PortName;
            }
        }

        /// <summary>
        /// Reads up to Environment.NewLine, which is \r\n on Windows, and drops that terminator.
        /// Throws TimeoutException if the terminator does not arrive within 1000 ms.
        /// </summary>
        public string ReadLine()
        {
            return _port.ReadTo(Environment.NewLine);
        }

        /// <summary>
        /// Ends the text with a single carriage return, not with SerialPort.NewLine or the \r\n
        /// that ReadLine waits for.
        /// </summary>
        public void WriteLine(string text)
        {
            _port.Write(text);
            _port.Write("\r");
        }

        public void Dispose()
        {
            Dispose(true);
        }
        public void Close()
        {
        }

        /// <summary>
        /// Runs SafeDisconnect whatever the value of disposing; only the SuppressFinalize call
        /// depends on it.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            SafeDisconnect(_port, _internalSerialStream);
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Suppresses both finalizers first so they cannot run later on a half-closed port. The
        /// event loop is stopped before the stream is closed. Each close swallows its own
        /// exception, so the port close is still tried when the stream close fails.
        /// </summary>
        private static void SafeDisconnect(SerialPort port, Stream internalSerialStream)
        {
            GC.SuppressFinalize(port);
            GC.SuppressFinalize(internalSerialStream);
            ShutdownEventLoopHandler(internalSerialStream);
            try
            {
                internalSerialStream.Close();
            }
            catch (Exception)
            {
            }
            
            try
            {
                port.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Reaches into the stream's private event runner and sets endEventLoop. It then repeatedly
        /// sets waitCommEventWaitHandle and waits up to 2 seconds for eventLoopEndedSignal, until
        /// that signal arrives. If any of these fields is missing it returns without stopping
        /// anything, and any exception is swallowed.
        /// </summary>
        private static void ShutdownEventLoopHandler(Stream internalSerialStream)
        {
            try
            {
                FieldInfo fieldInfo = internalSerialStream.GetType().GetField("eventRunner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (fieldInfo == null)
                {
                    return;
                }
                object eventRunner = fieldInfo.GetValue(internalSerialStream);
                Type eventRunnerType = eventRunner.GetType();
                FieldInfo endEventLoopField = eventRunnerType.GetField("endEventLoop", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo eventLoopEndedSignalField = eventRunnerType.GetField("eventLoopEndedSignal", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo waitCommEventWaitHandleField = eventRunnerType.GetField("waitCommEventWaitHandle", BindingFlags.Instance | BindingFlags.NonPublic);
                if (endEventLoopField == null || eventLoopEndedSignalField == null || waitCommEventWaitHandleField == null)
                {
                    return;
                }
                var waitHandle = (WaitHandle)eventLoopEndedSignalField.GetValue(eventRunner);
                var manualResetEvent = (ManualResetEvent)waitCommEventWaitHandleField.GetValue(eventRunner);
                endEventLoopField.SetValue(eventRunner, true);
                do
                {
                    manualResetEvent.Set();
                }
                while (!waitHandle.WaitOne(2000));
            }
            catch (Exception)
            {

            }
}


    }
}
