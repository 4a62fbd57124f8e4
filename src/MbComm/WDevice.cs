/*
 * Holds one sensor channel: the port it was found on, its type code, span, zero, label, raw data
 * and unit settings, plus age, quality and update rate set at runtime. The indexed properties form
 * the ZeroFormatter-serialized part, and the class is also marked [Serializable]. MbProcess.Detect
 * obtains one per channel from DeviceType.GetDeviceSpanZeroLabel, sets sPort, keeps those with
 * Valid true and then sets their SerialNumber. RangeTP and ScaledData turn the Type code and raw
 * Data into a display range and a scaled value, and State turns Age, Quality and UpdateRate into a
 * STATE code.
 */
using System;





using RenroZa;

using ZeroFormatter;


namespace MbComm
{
    /// <summary>
    /// Index numbers fix each property's slot in the ZeroFormatter layout, so changing or reusing
    /// one changes how stored data reads back and a new field needs an unused index; the properties
    /// are virtual because ZeroFormatter works through overrides of them.
    /// </summary>
    [ZeroFormattable]
    [Serializable()]
    public class WDevice
    {
        /// <summary>
        /// Set by Detect to the name of the serial port whose Modbus reads produced this channel.
        /// </summary>
        [Index(0)]
        public virtual string sPort { get; set; }
        /// <summary>
        /// Detect drops every channel whose Valid is false before reading serial numbers.
        /// </summary>
        [Index(1)]
        public virtual bool Valid { get; set; }
        /// <summary>
        /// Detect reads the serial number from two holding registers at uiDataBaseRegisterAddr +
        /// ChannelBase0 × 10 + 1, so with base 0, channel 3 uses registers 31 and 32.
        /// </summary>
        [Index(2)]
        public virtual int ChannelBase0 { get; set; }
        /// <summary>
        /// Type code compared with EWC values by RangeTP and ScaledData; a code with no case there
        /// gets the defaults.
        /// </summary>
        [Index(3)]
        public virtual int Type { get; set; }

        [Index(4)]
        public virtual int MagTypeFrom { get; set; }

        /// <summary>
        /// A new RangeTP is built on every read, and R equals Max in every case. Most ranges start
        /// at 0, but some codes have a negative or raised Min, such as TEMP at -1 to 24, TDIFF80R1
        /// at -40 to 80, D2_800 at -200 to 800, ME100UA at 4 to 20 and C10V at 1 to 5. Any code
        /// without a case falls to 0 to 100.
        /// </summary>
        public RangeTP RangeTP
        {
            get
            {
                switch (Type)
                {
                    case (int)EWC.PSENSOR100:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                    case (int)EWC.PSENSOR50:
                        return new RangeTP { Min = 0, Max = 50, R = 50 };
                    case (int)EWC.LEVEL100:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                    case (int)EWC.PSENSOR250:
                        return new RangeTP { Min = 0, Max = 250, R = 250 };
                    case (int)EWC.PSENSOR500:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.PSENSOR750:
                        return new RangeTP { Min = 0, Max = 750, R = 750 };
                    case (int)EWC.PSENSOR1000:
                        return new RangeTP { Min = 0, Max = 1000, R = 1000 };
                    case (int)EWC.PSI500:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.PSI750:
                        return new RangeTP { Min = 0, Max = 750, R = 750 };
                    case (int)EWC.PSI1000:
                        return new RangeTP { Min = 0, Max = 1000, R = 1000 };
                    case (int)EWC.HUM1:
                        return new RangeTP { Min = 0, Max = 1, R = 1 };
                    case (int)EWC.TEMP:
                        return new RangeTP { Min = -1, Max = 24, R = 24 };
                    case (int)EWC.SWITCH:
                        return new RangeTP { Min = 0, Max = 6, R = 6 };
                    case (int)EWC.DRYCONT:
                        return new RangeTP { Min = -1, Max = 9, R = 9 };
                    case (int)EWC.PRES10BAR:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.PRES16BAR:
                        return new RangeTP { Min = 0, Max = 16, R = 16 };
                    case (int)EWC.PRES25BAR:
                        return new RangeTP { Min = 0, Max = 25, R = 25 };
                    case (int)EWC.PRES40BAR:
                        return new RangeTP { Min = 0, Max = 40, R = 40 };
                    case (int)EWC.PRES100BAR:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                    case (int)EWC.PRES250BAR:
                        return new RangeTP { Min = 0, Max = 250, R = 250 };
                    case (int)EWC.PRES400BAR:
                        return new RangeTP { Min = 0, Max = 400, R = 400 };
                    case (int)EWC.PRES15PSI:
                        return new RangeTP { Min = 0, Max = 15, R = 15 };
                    case (int)EWC.PRES30PSI:
                        return new RangeTP { Min = 0, Max = 30, R = 30 };
                    case (int)EWC.PRES15Bar1_5:
                        return new RangeTP { Min = -14.5, Max = 150, R = 150 }; // -14.5 psig in Bar
                    case (int)EWC.PRESSU75PSI:
                        return new RangeTP { Min = 0, Max = 75, R = 75 };
                    case (int)EWC.PRESSU100PSI:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                    case (int)EWC.PRES15Bar2_3:
                        return new RangeTP { Min = -14.5, Max = 350, R = 350 }; // -14.5 psig in Bar
                    case (int)EWC.PRES150PSI:
                        return new RangeTP { Min = 0, Max = 150, R = 150 };
                    case (int)EWC.PRES300PSI:
                        return new RangeTP { Min = 0, Max = 300, R = 300 };
                    case (int)EWC.PRES750PSI:
                        return new RangeTP { Min = 0, Max = 750, R = 750 };
                    case (int)EWC.PRES1500PSI:
                        return new RangeTP { Min = 0, Max = 1500, R = 1500 };
                    case (int)EWC.PRES5800PSI:
                        return new RangeTP { Min = 0, Max = 3600, R = 3600 };
                    case (int)EWC.PRES5800_2PSI:
                        return new RangeTP { Min = 0, Max = 5800, R = 5800 };
                    case (int)EWC.TH1BAR3:
                        return new RangeTP { Min = 0, Max = 1, R = 1 };
                    case (int)EWC.TH2BARDIFF:
                        return new RangeTP { Min = 0, Max = 2, R = 2 };
                    case (int)EWC.TH5BAR3:
                        return new RangeTP { Min = 0, Max = 5, R = 5 };
                    case (int)EWC.TH8BAR3:
                        return new RangeTP { Min = 0, Max = 8, R = 8 };
                    case (int)EWC.TH10BAR3:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.TH15BAR3:
                        return new RangeTP { Min = 0, Max = 15, R = 15 };
                    case (int)EWC.HD5_015:
                        return new RangeTP { Min = 0, Max = 5, R = 5 };
                    case (int)EWC.HD5_030:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.HD5_045:
                        return new RangeTP { Min = 0, Max = 15, R = 15 };
                    case (int)EWC.TDIFF80R1:
                        return new RangeTP { Min = -40, Max = 80, R = 80 };
                    case (int)EWC.TDIFF80R2:
                        return new RangeTP { Min = -40, Max = 120, R = 120 };
                    case (int)EWC.D1100:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                    case (int)EWC.D1500:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.D11200:
                        return new RangeTP { Min = 0, Max = 1200, R = 1200 };
                    case (int)EWC.DP1500:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.DP11200:
                        return new RangeTP { Min = 0, Max = 1200, R = 1200 };
                    case (int)EWC.DP1_200:
                        return new RangeTP { Min = -50, Max = 200, R = 200 };
                    case (int)EWC.D2_800:
                        return new RangeTP { Min = -200, Max = 800, R = 800 };
                    case (int)EWC.DT400:
                        return new RangeTP { Min = -100, Max = 400, R = 400 };
                    case (int)EWC.DT5_160:
                        return new RangeTP { Min = 0, Max = 160, R = 160 };
                    case (int)EWC.ME100UA:
                        return new RangeTP { Min = 4, Max = 20, R = 20 };
                    case (int)EWC.ME100MV:
                        return new RangeTP { Min = 0, Max = 20, R = 20 };
                    case (int)EWC.MEOHM01:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.MEOHM1:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.C10V:
                        return new RangeTP { Min = 1, Max = 5, R = 5 };
                    case (int)EWC.DPL1_1000:
                        return new RangeTP { Min = 0, Max = 1000, R = 1000 };
                    case (int)EWC.DPL1_5:
                        return new RangeTP { Min = 0, Max = 5, R = 5 };
                    case (int)EWC.DPL1_24:
                        return new RangeTP { Min = 0, Max = 24, R = 24 };
                    case (int)EWC.DPL1_H9:
                        return new RangeTP { Min = 0, Max = 200, R = 200 };
                    case (int)EWC.DPL1_L3:
                        return new RangeTP { Min = 0, Max = 50, R = 50 };
                    case (int)EWC.DPL1_ST:
                        return new RangeTP { Min = 0, Max = 330, R = 330 };
                    case (int)EWC.DPL1_HI:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.ME100UA_rev:
                        return new RangeTP { Min = 4, Max = 20, R = 20 };
                    case (int)EWC.ME100MV_rev:
                        return new RangeTP { Min = 0, Max = 20, R = 20 };
                    case (int)EWC.MEOHM01_rev:
                        return new RangeTP { Min = 0, Max = 10, R = 10 };
                    case (int)EWC.DPL1_H9_rev:
                        return new RangeTP { Min = 0, Max = 27, R = 27 };
                    case (int)EWC.DPL1_L3_rev:
                        return new RangeTP { Min = 0, Max = 2, R = 2 };
                    case (int)EWC.DPL1_ST_rev:
                        return new RangeTP { Min = 0, Max = 1, R = 1 };
                    case (int)EWC.TDIFF80R1_rev:
                        return new RangeTP { Min = -40, Max = 120, R = 120 };
                    case (int)EWC.TDIFF80R2_rev:
                        return new RangeTP { Min = -40, Max = 120, R = 120 };
                    case (int)EWC.TDIFF80R3_rev:
                        return new RangeTP { Min = -40, Max = 120, R = 120 };
                    case (int)EWC.DPL1_H9_new:
                        return new RangeTP { Min = 0, Max = 200, R = 200 };
                    case (int)EWC.DPL1_L3_new:
                        return new RangeTP { Min = 0, Max = 50, R = 50 };
                    case (int)EWC.DPL1_ST_new:
                        return new RangeTP { Min = 0, Max = 330, R = 330 };
                    case (int)EWC.DPL1_HI_new:
                        return new RangeTP { Min = 0, Max = 500, R = 500 };
                    case (int)EWC.ME100UA_new:
                        return new RangeTP { Min = 0, Max = 4, R = 4 };
                    default:
                        return new RangeTP { Min = 0, Max = 100, R = 100 };
                }
            }
        }
        /// <summary>
        /// Stored as a long, though Detect builds it from two registers taken in swapped order as
        /// an Int32, or in test mode from a counter starting at 11.
        /// </summary>
        [Index(5)]
        public virtual long SerialNumber { get; set; }

        /// <summary>
        /// Span and Zero are the end points that ScaledData maps raw Data onto; they are decimal so
        /// the scaling stays in decimal arithmetic.
        /// </summary>
        [Index(6)]
        public virtual decimal Span { get; set; }
        [Index(7)]
        public virtual decimal Zero { get; set; }
        /// <summary>
        /// Range returns this same string.
        /// </summary>
        [Index(8)]
        public virtual String Label { get; set; }
        /// <summary>
        /// Raw reading that ScaledData offsets by 2.768 and divides by 60000, or compares with
        /// 2.768 for DPL1_ST_rev.
        /// </summary>
        [Index(9)]
        public virtual decimal Data { get; set; }
        /// <summary>
        /// Target and source unit codes are stored as plain ints beside MagTypeFrom; nothing in
        /// this class converts between them.
        /// </summary>
        [Index(10)]
        public virtual int MagTypeTo { get; set; }
        [Index(11)]
        public virtual string Units { get; set; }
        /// <summary>
        /// Age, Quality and UpdateRate carry no Index and are read only by State here; Age must be
        /// in the same unit as UpdateRate, since State compares Age with three times UpdateRate.
        /// </summary>
        public int Age { get; set; }
        public int Quality { get; set; }
        /// <summary>
        /// MbProcess.GetUpdateRate maps codes 0 to 7 to 10, 20, 30, 60, 120, 600, 1 and 5 and any
        /// other code to 10, so it never yields the 0 that State treats as offline.
        /// </summary>
        public int UpdateRate { get; set; }
        /// <summary>
        /// The checks run in a fixed order and the first match wins: test mode always reports SQO,
        /// and a zero UpdateRate gives OFFLINE before the age test is reached.
        /// MbProcess.DataState.BadNoConnect is the NOK value.
        /// </summary>
        public int State
        {
            get
            {
                // With UpdateRate 10, Age 31 gives NOK whatever the quality; with Age 30, Quality
                // 0 gives NOK, 50 gives SQNOK, 150 gives SQG and 200 or more gives SQO, while a
                // negative quality lands in SQNOK.
                if (COptions.bTest)
                    return (int)STATE.SQO;
                else if (UpdateRate == 0)
                    return (int)STATE.OFFLINE;
                else if (Age > 3 * UpdateRate || Quality == 0)
                    return (int)STATE.NOK;
                else if (Quality < 100)
                    return (int)STATE.SQNOK;
                else if (Quality < 200)
                    return (int)STATE.SQG;
                // Reached only with Quality of 200 or more and Age within three update periods.
                return (int)STATE.SQO;
            }
        }


        /// <summary>
        /// A linear map from raw Data onto Zero to Span: 2.768 maps to Zero and 60002.768 to Span,
        /// so with Zero 0 and Span 100, Data 30002.768 gives 0.5 × 100 = 50. Readings outside those
        /// raw end points are not clamped.
        /// </summary>
        public decimal ScaledData
        {
            get
            {
                // DPL1_ST_rev gives a two-state result: above 2.768 gives 1, and 2.768 or less
                // gives 0, whatever Span and Zero are.
                if (Type == (int)EWC.DPL1_ST_rev)
                  return Data > 2.768M ? 1.0M : 0.0M;
                
                // If Span equals Zero, every reading gives Zero.
                return ((Data - 2.768M) / 60000.0M) * (Span - Zero) + Zero;
            }
        }

        /// <summary>
        /// Returns the Label text, not the numeric range that RangeTP gives.
        /// </summary>
        public string Range
        {
            get
            {
                return Label;
            }
        }
    }
}
