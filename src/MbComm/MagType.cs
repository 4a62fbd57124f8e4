/*
 * Six codes numbered 1 to 6; no member is 0, so default(MagType) has no name.
 */
namespace MbComm
{
    public enum MagType
    {
        p = 1,
        t = 2,
        rh = 3,
        v = 4,
        vac = 5,
        i = 6
    }
}
