using System.IO.Ports;

namespace RenroZa
{
    /// <summary>
    /// Settings of a serial port opened by SerialPortIo.
    /// </summary>
    public class SerialPortConfig
    {
        public string Name { get; set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public int DataBits { get; set; }
        public StopBits StopBits { get; set; }
        public bool RtsEnable { get; set; }
        public bool DtrEnable { get; set; }
    }
}
