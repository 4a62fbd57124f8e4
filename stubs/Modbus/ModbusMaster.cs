// Stand-in for the NModbus4 library (namespace Modbus.Device), not served by any registry here.
// It holds only what the program calls: a Modbus RTU master that reads holding registers
// (function 3) over a System.IO.Ports.SerialPort, with CRC-16 framing.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus.Device
{
    /// <summary>A Modbus master: reads holding registers from a slave.</summary>
    public abstract class ModbusMaster
    {
        public abstract ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);
    }

    /// <summary>Modbus RTU master on a serial port. Disposing it disposes the port.</summary>
    public class ModbusSerialMaster : ModbusMaster
    {
        private readonly SerialPort _port;

        private ModbusSerialMaster(SerialPort port) { _port = port; }

        public static ModbusSerialMaster CreateRtu(SerialPort port) => new ModbusSerialMaster(port);

        public override ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] req = Frame(slaveAddress, 3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints);
            _port.DiscardInBuffer();
            _port.Write(req, 0, req.Length);

            byte[] head = ReadExactly(3);
            if (head[0] != slaveAddress)
                throw new IOException($"Response slave address {head[0]} does not match request {slaveAddress}.");
            if (head[1] != 3)
                throw new IOException($"Response function code {head[1]} does not match request 3.");
            if (head[2] != numberOfPoints * 2)
                throw new IOException($"Response byte count {head[2]} does not match {numberOfPoints * 2} requested.");

            byte[] rest = ReadExactly(head[2] + 2);
            byte[] body = new byte[3 + head[2]];
            Buffer.BlockCopy(head, 0, body, 0, 3);
            Buffer.BlockCopy(rest, 0, body, 3, head[2]);
            CheckCrc(body, new[] { rest[head[2]], rest[head[2] + 1] });

            ushort[] regs = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                regs[i] = (ushort)((body[3 + 2 * i] << 8) | body[4 + 2 * i]);
            return regs;
        }

        public void Dispose() { _port.Dispose(); }

        // Reads n bytes; SerialPort.Read throws TimeoutException after port.ReadTimeout.
        private byte[] ReadExactly(int n)
        {
            byte[] buf = new byte[n];
            for (int got = 0; got < n;)
                got += _port.Read(buf, got, n - got);
            return buf;
        }

        private static void CheckCrc(byte[] body, byte[] crc)
        {
            ushort c = Crc16(body, body.Length);
            if (crc[0] != (byte)c || crc[1] != (byte)(c >> 8))
                throw new IOException("Checksum check failed on Modbus response.");
        }

        private static byte[] Frame(params byte[] pdu)
        {
            byte[] f = new byte[pdu.Length + 2];
            Buffer.BlockCopy(pdu, 0, f, 0, pdu.Length);
            ushort c = Crc16(pdu, pdu.Length);
            f[pdu.Length] = (byte)c;
            f[pdu.Length + 1] = (byte)(c >> 8);
            return f;
        }

        // Modbus CRC-16: polynomial 0xA001 (reflected 0x8005), initial 0xFFFF, sent low byte first.
        internal static ushort Crc16(byte[] data, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < len; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
