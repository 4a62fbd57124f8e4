/*
 * Fifteen unit codes numbered 0 to 14, with none as 0. Bar_abs is 3 here but 4 in EToPMagUnits, so
 * integer casts between the two enums change the unit.
 */
namespace MbComm
{
    public enum EFromMagUnits
    {
        none = 0,
        mbar_g = 1,
        mbar_abs = 2,
        Bar_abs = 3,
        Bar_g = 4,
        psi_g = 5,
        psi_abs = 6,
        C = 7,
        RH = 8,
        V = 9,
        mV = 10,
        mVac = 11,
        mA = 12,
        Perct = 13,
        Digital = 14
    }
}
