/*
 * Three device types, numbered 0 to 2 in the order shown.
 */
namespace Talrovel.KTS.Contracts.Options
{
    public enum GeraeteTyp
    {
        S = 0,
        M = 1,
        L = 2
    }
}
