using RenroZa;

namespace MbComm
{
    /// <summary>
    /// Converts a stored reading (kept in the device's own unit) to the unit it is shown in.
    /// </summary>
    public static class CSensorExtensions
    {
        public static double ConvertUnits(this CSensor s, double value)
        {
            if (s.Wrapper.DeviceType == MbProcess.SensorTypeBLE)
                return BLEHelper.ConvertBleData(s.Wrapper.MagTypeFrom, (EToPMagUnits)s.Wrapper.MagTypeTo, value);
            return ConversionUnits.Convert((EFromMagUnits)s.Wrapper.MagTypeFrom, (EToPMagUnits)s.Wrapper.MagTypeTo, value);
        }
    }
}
