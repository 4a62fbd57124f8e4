/*
 * Unit codes with explicit values from 0 to 21. The values 13 and 14 are unused, so a member's
 * position does not give its number; InHg is 15.
 */
namespace RenroZa
{
    public enum BleUnit
    {
        kPa = 0,
        PSI = 1,
        KgfPerCm2 = 2,
        Bar = 3,
        MPa = 4,
        MeterH2O = 5,
        MilliBar = 6,
        Pascal = 7,
        CentimeterH2O = 8,
        MillimeterHg = 9,
        Torr = 10,
        C = 11,
        F = 12,
        InHg = 15,
        InH2O = 16,
        InWC = 17,
        MilliTorr = 18,
        Atmosphere = 19,
        MilliMeterH2O = 20,
        CentimeterHg = 21
    }
}
