/*
 * Four directions numbered 0 to 3; angCount is 4, their count.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Angle
    {
        RECHTS,
        OBEN,
        LINKS,
        UNTEN,
        angCount
    }
}
