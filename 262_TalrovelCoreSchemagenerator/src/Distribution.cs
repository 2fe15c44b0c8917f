/*
 * Three distribution values: DistNone 0, DistFloor 1, DistCeiling 2.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Distribution
    {
        DistNone,
        DistFloor,
        DistCeiling
    }
}
