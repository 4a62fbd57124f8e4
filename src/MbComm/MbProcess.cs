using System;

using System.Collections.Generic;


using System.IO.Ports;

using System.Linq;



using RenroZa;

using Modbus.Device;


namespace MbComm
{
    /// <summary>
    ///   Detects wireless sensor devices over Modbus RTU on the serial ports (38400, data8, none, 1).
    /// </summary>
	public static class MbProcess 
	{
#region members

        public static int SensorTypeWireless = 0;
        public static int SensorTypeBLE = 1;
       
		public static UInt16 uiDeviceTypeBaseRegisterAddr = 6400;

		public static UInt16 uiDataBaseRegisterAddr = 0;

		public static List<WDevice> devicesDetected = new List<WDevice>();

		/// <summary>
		/// States of a channel's reading, as WDevice.State gives them.
		/// </summary>
		public static class DataState
		{
			public const int BadNoConnect = (int)STATE.NOK;
		}
#endregion

		/// <summary>
		/// Returns the cached list once it holds any device. An empty result is cached too, but it
		/// triggers a full rescan on the next call.
		/// </summary>
		public static List<WDevice> Detect()
        {
            List<WDevice> ret;

            if (devicesDetected.Any())
                ret = devicesDetected;
		    else
		    {
		        ret = new List<WDevice>();

				// Each port is opened at 38400 baud, 8 data bits, no parity and 1 stop bit. Any
				// failure on a port, including a Modbus timeout, is caught below and the scan
				// moves on to the next port.
				List<string> portsAvailable = SerialPort.GetPortNames().ToList();

		        foreach (string portName in portsAvailable)
		        {
					try
					{
						using (SerialPort serialPort = new SerialPort(portName, 38400, Parity.None, 8, StopBits.One))
						{
							if (!serialPort.IsOpen) serialPort.Open();
							// open will set rts = dtr = true

							serialPort.ReadTimeout = serialPort.WriteTimeout = 1000;

							// check for a sensor
							if (serialPort.IsOpen)
							{
								ModbusMaster master = ModbusSerialMaster.CreateRtu(serialPort);
                                // The gateway is addressed as Modbus slave 11.
                                byte slaveAddress = 11;
                                int baseAddress = uiDeviceTypeBaseRegisterAddr;
                                // Type registers are read in four blocks of channelsPerBlock channels
                                // from 6400. In test mode only the first block of 4 is read.
                                ushort channelsPerBlock = COptions.bTest ? (ushort)4 : (ushort)32;

                                Dictionary<int,WDevice> devicesByChannel = new Dictionary<int,WDevice>();
                                for(ushort block = 0;block<4;block++)
                                {
                                    ushort[] types = master.ReadHoldingRegisters(slaveAddress, (ushort)(baseAddress + block*channelsPerBlock), channelsPerBlock);
                                    for (int x = 0; x < channelsPerBlock; x++)
                                    {
                                      // The channel index is block * channelsPerBlock + x, e.g. block
                                      // 2 entry 5 with 32 channels is channel 69. Only the low byte of
                                      // each register is used as the type.
                                      devicesByChannel[block * channelsPerBlock + x] = (DeviceType.GetDeviceSpanZeroLabel((byte) (types[x]), block * channelsPerBlock + x));
                                        devicesByChannel[block * channelsPerBlock + x].sPort = portName;
                                    }
                                    if (COptions.bTest)
                                      break; // we only query 1 make that number of channels in test mode
                                }

                                List<WDevice> portDevices = devicesByChannel.Where(x=>x.Value.Valid).Select(p=>p.Value).ToList();
                                
                                // glue in serial number
                                baseAddress = uiDataBaseRegisterAddr;
                                int testSerialNumber = 11; // test serial numbers
                                foreach(WDevice wd in portDevices)
                                {
                                    // Each channel owns 10 data registers, and the serial number
                                    // is at offset 1 and 2, e.g. channel 3 reads registers 31 and
                                    // 32.
                                    ushort[] serNum = master.ReadHoldingRegisters(slaveAddress, (ushort)(baseAddress + wd.ChannelBase0*10 + 1), 2);

                                    // The words are swapped so that the first register becomes the
                                    // high word on a little-endian host, e.g. {0x0001, 0x0002}
                                    // gives 0x00010002 = 65538.
                                    ushort[] swapped = new ushort[2] {serNum[1], serNum[0]};
                                    byte[] bytes = new byte[4];
                                    Buffer.BlockCopy(swapped, 0, bytes, 0, 4);
                                    wd.SerialNumber = BitConverter.ToInt32(bytes,0);
                                               
                                    // for testing purposes
                                    if(COptions.bTest)
                                      wd.SerialNumber = testSerialNumber++;
                                }
                                // A port's devices are kept, beside those of earlier ports, only
                                // once all their serial numbers are read.
                                ret.AddRange(portDevices);
							}
 

                        }
					}
					catch
					{
					}
                }
				devicesDetected = ret;
		    }
            return ret;
        }

		
		/// <summary>
		/// Maps a device rate code to a rate value. Codes 0 to 7 are listed; any other code falls
		/// back to the same value as code 0.
		/// </summary>
		public static int GetUpdateRate(byte code)
		{
		    
				if (code == 0)
					return 10;

				if (code == 1)
					return 20;

				if (code == 2)
					return 30;

				if (code == 3)
					return 60;

				if (code == 4)
					return 120;

				if (code == 5)
					return 600;

            if (code == 6)
                return 1;

            if (code == 7)
                return 5;

			return 10;
			
		}
	}

}
