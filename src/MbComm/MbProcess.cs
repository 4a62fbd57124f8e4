using System;

using System.Collections.Generic;


using System.IO.Ports;

using System.Linq;



using RenroZa;

using ModDev = Modbus.Device.ModbusMaster;

using ModRTU = Modbus.Device.ModbusSerialMaster;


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
				List<string> portsUsed = new List<string>();

		        foreach (string portName in portsAvailable)
		        {
					try
					{
						bool ret0 = false;
						using (SerialPort serialPort = new SerialPort(portName, 38400, Parity.None, 8, StopBits.One))
						{
							if (!serialPort.IsOpen) serialPort.Open();
							// open will set rts = dtr = true

							serialPort.ReadTimeout = serialPort.WriteTimeout = 1000;

							// check for a sensor
							if (serialPort.IsOpen)
							{
								portsUsed.Add(portName);

								ModDev mm = ModRTU.CreateRtu(serialPort);
                                // The gateway is addressed as Modbus slave 11.
                                byte sA = 11;
                                int tAB = (int)uiDeviceTypeBaseRegisterAddr;
                                // Type registers are read in four blocks of ntDV channels from
                                // 6400. In test mode only the first block of 4 is read.
                                ushort ntDV = COptions.bTest ? (ushort)4 : (ushort)32;

                                Dictionary<int,WDevice> idcoz = new Dictionary<int,WDevice>();
                                int idxchn = 0;
                                for(ushort tclass = 0;tclass<4;tclass++)
                                {
                                    ushort[] ai = mm.ReadHoldingRegisters(sA, (ushort)(tAB + tclass*ntDV), ntDV);
                                    for (int x = 0; x < ntDV; x++)
                                    {
                                      // The channel index is tclass * ntDV + x, e.g. block 2 entry
                                      // 5 with 32 channels is channel 69. Only the low byte of
                                      // each register is used as the type.
                                      idcoz[tclass * ntDV + x] = (DeviceType.GetDeviceSpanZeroLabel((byte) (ai[x]), tclass * ntDV + x));
                                        idcoz[tclass * ntDV + x].sPort = portName;
                                    }
                                    if (COptions.bTest)
                                      break; // we only query 1 make that number of channels in test mode
                                }

                                tAB = (int)uiDataBaseRegisterAddr;
                                ntDV = 10;
                                List<WDevice> portDevices = idcoz.Where(x=>x.Value.Valid).Select(p=>p.Value).ToList();
                                
                                // glue in serial number
                                tAB = (int)uiDataBaseRegisterAddr;
                                int mejzs = 11; // test serial numbers
                                foreach(WDevice wd in portDevices)
                                {
                                    // Each channel owns 10 data registers, and the serial number
                                    // is at offset 1 and 2, e.g. channel 3 reads registers 31 and
                                    // 32.
                                    ushort[] serNum = mm.ReadHoldingRegisters(sA, (ushort)(tAB + wd.ChannelBase0*10 + 1), 2);

                                    // The words are swapped so that the first register becomes the
                                    // high word on a little-endian host, e.g. {0x0001, 0x0002}
                                    // gives 0x00010002 = 65538.
                                    ushort[] rev = new ushort[2] {serNum[1], serNum[0]};
                                    byte[] set = new byte[4];
                                    Buffer.BlockCopy(rev, 0, set, 0, 4);
                                    wd.SerialNumber = BitConverter.ToInt32(set,0);
                                               
                                    // for testing purposes
                                    if(COptions.bTest)
                                      wd.SerialNumber = mejzs++;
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
		public static int GetUpdateRate(byte uD)
		{
		    
				if (uD == 0)
					return 10;

				if (uD == 1)
					return 20;

				if (uD == 2)
					return 30;

				if (uD == 3)
					return 60;

				if (uD == 4)
					return 120;

				if (uD == 5)
					return 600;

            if (uD == 6)
                return 1;

            if (uD == 7)
                return 5;

			return 10;
			
		}
	}

}
