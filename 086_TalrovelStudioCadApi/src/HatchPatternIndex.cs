/*
 * Hatch pattern codes numbered 1 to 5, with None set apart at 0x200.
 */
namespace Talrovel.Studio.CadApi
{
    public enum HatchPatternIndex
    {
        hpSolid = 0x1,
        hpDots = 0x2,
        hpDiagonal = 0x3,
        hpHex = 0x4,
        hpCross = 0x5,
        None = 0x200
    }
}
