/*
 * Twenty unit codes numbered 0 to 19, with none as 0. Bar_g and Bar_abs have their values swapped
 * compared with EFromMagUnits, and from F onward the numbering differs again, so convert between
 * the enums by name, not by value.
 */
namespace MbComm
{
    public enum EToPMagUnits
    {
        none = 0,
        mbar_g = 1,
        mbar_abs = 2,
        Bar_g = 3,
        Bar_abs = 4,
        psi_g = 5,
        psi_abs = 6,
        C = 7,
        F = 8,
        RH = 9,
        V = 10,
        mV = 11,
        mVac = 12,
        Vac = 13,
        mA = 14,
        A = 15,
        Perct = 16,
        kpa = 17,
        mpa = 18,
        Digital = 19
    }
}
