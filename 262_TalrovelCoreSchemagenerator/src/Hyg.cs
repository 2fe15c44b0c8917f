/*
 * Twelve values; the five _S members repeat L, R, LRL, LRM and LRR.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Hyg
    {
        NONE,
        L,
        R,
        LRL,
        LRM,
        LRR,
        NOW_SPUEL,
        L_S,
        R_S,
        LRL_S,
        LRM_S,
        LRR_S
    }
}
