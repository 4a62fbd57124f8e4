/*
 * Turns a gateway device-type code into a filled WDevice: the code is looked up in units, and a
 * miss returns the device with only Type, ChannelBase0 and Valid set. A hit reads RangeTP once for
 * zero, span and label, takes the label's unit text from sourceUnits, and asks DisplayUnits for
 * the unit the reading is shown in. DisplayUnits reads COptions on every call, so the display unit
 * and text stored in the WDevice are whatever the options held when the device was built.
 */
using System.Collections.Generic;
using MbComm;

namespace RenroZa
{
    /// <summary>
    /// What a gateway device-type code (EWC) measures: its source unit, and from WDevice.RangeTP
    /// its span, zero and range label; display units follow the options.
    /// </summary>
    public static class DeviceType
    {
        /// <summary>
        /// Source unit of each known code. A code with no entry here, 0 included, makes the device
        /// invalid, so a new EWC member needs a line here too. A _rev variant can have a different
        /// unit from its base code: DPL1_H9_rev is Bar_g where DPL1_H9 is C, and DPL1_ST_rev is
        /// Digital where DPL1_ST is Perct.
        /// </summary>
        private static readonly Dictionary<EWC, EFromMagUnits> units = new Dictionary<EWC, EFromMagUnits>
        {
            { EWC.PSENSOR100, EFromMagUnits.mbar_g }, { EWC.PSENSOR50, EFromMagUnits.mbar_g }, { EWC.LEVEL100, EFromMagUnits.mbar_g },
            { EWC.PSENSOR250, EFromMagUnits.mbar_g }, { EWC.PSENSOR500, EFromMagUnits.mbar_g }, { EWC.PSENSOR750, EFromMagUnits.mbar_g },
            { EWC.PSENSOR1000, EFromMagUnits.mbar_g }, { EWC.PSI500, EFromMagUnits.psi_g }, { EWC.PSI750, EFromMagUnits.psi_g },
            { EWC.PSI1000, EFromMagUnits.psi_g }, { EWC.HUM1, EFromMagUnits.RH }, { EWC.TEMP, EFromMagUnits.C },
            { EWC.SWITCH, EFromMagUnits.Digital }, { EWC.DRYCONT, EFromMagUnits.Digital },
            { EWC.PRES10BAR, EFromMagUnits.Bar_g }, { EWC.PRES16BAR, EFromMagUnits.Bar_g }, { EWC.PRES25BAR, EFromMagUnits.Bar_g },
            { EWC.PRES40BAR, EFromMagUnits.Bar_g }, { EWC.PRES100BAR, EFromMagUnits.Bar_g }, { EWC.PRES250BAR, EFromMagUnits.Bar_g },
            { EWC.PRES400BAR, EFromMagUnits.Bar_g }, { EWC.PRES15PSI, EFromMagUnits.psi_g }, { EWC.PRES30PSI, EFromMagUnits.psi_g },
            { EWC.PRES15Bar1_5, EFromMagUnits.psi_g }, { EWC.PRESSU75PSI, EFromMagUnits.psi_g }, { EWC.PRESSU100PSI, EFromMagUnits.psi_g },
            { EWC.PRES15Bar2_3, EFromMagUnits.psi_g }, { EWC.PRES150PSI, EFromMagUnits.psi_g }, { EWC.PRES300PSI, EFromMagUnits.psi_g },
            { EWC.PRES750PSI, EFromMagUnits.psi_g }, { EWC.PRES1500PSI, EFromMagUnits.psi_g }, { EWC.PRES5800PSI, EFromMagUnits.psi_g },
            { EWC.PRES5800_2PSI, EFromMagUnits.psi_g }, { EWC.TH1BAR3, EFromMagUnits.Bar_g }, { EWC.TH2BARDIFF, EFromMagUnits.Bar_g },
            { EWC.TH5BAR3, EFromMagUnits.Bar_g }, { EWC.TH8BAR3, EFromMagUnits.Bar_g }, { EWC.TH10BAR3, EFromMagUnits.Bar_g },
            { EWC.TH15BAR3, EFromMagUnits.Bar_g }, { EWC.HD5_015, EFromMagUnits.Bar_g }, { EWC.HD5_030, EFromMagUnits.Bar_g },
            { EWC.HD5_045, EFromMagUnits.Bar_g }, { EWC.TDIFF80R1, EFromMagUnits.C }, { EWC.TDIFF80R2, EFromMagUnits.C },
            { EWC.D1100, EFromMagUnits.C }, { EWC.D1500, EFromMagUnits.C }, { EWC.D11200, EFromMagUnits.C }, { EWC.DP1500, EFromMagUnits.C },
            { EWC.DP11200, EFromMagUnits.C }, { EWC.DP1_200, EFromMagUnits.C }, { EWC.D2_800, EFromMagUnits.C }, { EWC.DT400, EFromMagUnits.C },
            { EWC.DT5_160, EFromMagUnits.C }, { EWC.ME100UA, EFromMagUnits.mA }, { EWC.ME100MV, EFromMagUnits.mV },
            { EWC.MEOHM01, EFromMagUnits.Perct }, { EWC.MEOHM1, EFromMagUnits.Perct }, { EWC.C10V, EFromMagUnits.V },
            { EWC.DPL1_1000, EFromMagUnits.mbar_g }, { EWC.DPL1_5, EFromMagUnits.Bar_g }, { EWC.DPL1_24, EFromMagUnits.V },
            { EWC.DPL1_H9, EFromMagUnits.C }, { EWC.DPL1_L3, EFromMagUnits.C }, { EWC.DPL1_ST, EFromMagUnits.Perct },
            { EWC.DPL1_HI, EFromMagUnits.Bar_g }, { EWC.ME100UA_rev, EFromMagUnits.mA }, { EWC.ME100MV_rev, EFromMagUnits.mV },
            { EWC.MEOHM01_rev, EFromMagUnits.Perct }, { EWC.DPL1_H9_rev, EFromMagUnits.Bar_g }, { EWC.DPL1_L3_rev, EFromMagUnits.Bar_g },
            { EWC.DPL1_ST_rev, EFromMagUnits.Digital }, { EWC.TDIFF80R1_rev, EFromMagUnits.C }, { EWC.TDIFF80R2_rev, EFromMagUnits.C },
            { EWC.TDIFF80R3_rev, EFromMagUnits.C }, { EWC.DPL1_H9_new, EFromMagUnits.C }, { EWC.DPL1_L3_new, EFromMagUnits.C },
            { EWC.DPL1_ST_new, EFromMagUnits.Perct }, { EWC.DPL1_HI_new, EFromMagUnits.Bar_g }, { EWC.ME100UA_new, EFromMagUnits.mA },
        };

        /// <summary>
        /// Unit text for the label. Every unit used in units has an entry here, so the lookup in
        /// GetDeviceSpanZeroLabel does not throw. Digital maps to "", so a switch label ends in a
        /// space.
        /// </summary>
        private static readonly Dictionary<EFromMagUnits, string> sourceUnits = new Dictionary<EFromMagUnits, string>
        {
            { EFromMagUnits.mbar_g, "mbar" }, { EFromMagUnits.Bar_g, "bar" }, { EFromMagUnits.psi_g, "psi" }, { EFromMagUnits.C, "ºC" },
            { EFromMagUnits.RH, "%RH" }, { EFromMagUnits.V, "V" }, { EFromMagUnits.mV, "mV" }, { EFromMagUnits.mA, "mA" },
            { EFromMagUnits.Perct, "%" }, { EFromMagUnits.Digital, "" },
        };

        /// <summary>
        /// The device on channel channelBase0 whose type register holds typeCode. Valid is false for
        /// a code that is not a known device type (0 = no device).
        /// </summary>
        public static WDevice GetDeviceSpanZeroLabel(byte typeCode, int channelBase0)
        {
            // Type and channel are set before the validity check, so even an invalid device still
            // carries its code and channel.
            var device = new WDevice { Type = typeCode, ChannelBase0 = channelBase0 };
            EFromMagUnits from;
            // Casting the byte to EWC always succeeds, even for values with no member; only the
            // table lookup decides Valid.
            device.Valid = units.TryGetValue((EWC)typeCode, out from);
            if (!device.Valid)
                return device;

            // Read once into a local, so zero, span and label all come from the same range.
            RangeTP range = device.RangeTP;
            device.Zero = (decimal)range.Min;
            device.Span = (decimal)range.Max;
            device.MagTypeFrom = (int)from;
            // With Min 0, Max 10 and Bar_g, the label is "0 - 10 bar". The numbers are formatted
            // by the current culture.
            device.Label = range.Min + " - " + range.Max + " " + sourceUnits[from];
            string shown;
            // The enum is stored as an int in MagTypeTo, and the matching text goes to Units.
            device.MagTypeTo = (int)DisplayUnits(from, out shown);
            device.Units = shown;
            return device;
        }

        /// <summary>
        /// The unit a reading in unit from is shown in, by the options' units and pressure type.
        /// </summary>
        public static EToPMagUnits DisplayUnits(EFromMagUnits from, out string shown)
        {
            // Only the mbar and bar cases use abs. kPa and MPa have no absolute or gauge variant,
            // so they ignore it.
            bool abs = COptions.PressureType == (int)ESensorMode.ABS;
            switch (from)
            {
                case EFromMagUnits.mbar_g:
                case EFromMagUnits.Bar_g:
                    // A null option falls back to "bar". The default branch below covers "bar" and
                    // any other text, and shown keeps that text as it is.
                    shown = COptions.PressureUnits ?? "bar";
                    switch (shown)
                    {
                        // Example: option "psi" with PressureType ABS gives psi_abs and shown
                        // "psi"; with GAUGE it gives psi_g.
                        case "psi": return abs ? EToPMagUnits.psi_abs : EToPMagUnits.psi_g;
                        case "mbar": return abs ? EToPMagUnits.mbar_abs : EToPMagUnits.mbar_g;
                        case "kPa": return EToPMagUnits.kpa;
                        case "MPa": return EToPMagUnits.mpa;
                        default: return abs ? EToPMagUnits.Bar_abs : EToPMagUnits.Bar_g;
                    }
                case EFromMagUnits.psi_g:
                    // ConversionUnits has no psi source, so a psi sensor is shown in psi as read.
                    shown = "psi";
                    return EToPMagUnits.psi_g;
                // The match is exact on "ºF", with the same º character as the label table. Any
                // other value, null included, shows Celsius.
                case EFromMagUnits.C:
                    shown = COptions.TemperatureUnits ?? "ºC";
                    return shown == "ºF" ? EToPMagUnits.F : EToPMagUnits.C;
                // V and mV sources share the VUnits option. Only the exact text "mV" gives
                // millivolts; anything else shows volts.
                case EFromMagUnits.V:
                case EFromMagUnits.mV:
                    shown = COptions.VUnits ?? "V";
                    return shown == "mV" ? EToPMagUnits.mV : EToPMagUnits.V;
                // With no option set, current is shown in A.
                case EFromMagUnits.mA:
                    shown = COptions.IUnits ?? "A";
                    return shown == "mA" ? EToPMagUnits.mA : EToPMagUnits.A;
                case EFromMagUnits.RH:
                    shown = "%RH";
                    return EToPMagUnits.RH;
                case EFromMagUnits.Perct:
                    shown = "%";
                    return EToPMagUnits.Perct;
                case EFromMagUnits.Digital:
                    shown = "";
                    return EToPMagUnits.Digital;
                // Any unit that has no case here gives none and empty text. Every unit in the
                // units table has a case, so GetDeviceSpanZeroLabel does not reach this branch.
                default:
                    shown = "";
                    return EToPMagUnits.none;
            }
        }
    }
}
