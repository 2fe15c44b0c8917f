/*
 * Six direction values numbered 0 to 5, dirNone first.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Direction
    {
        dirNone,
        dirHold,
        dirOut,
        dirIn,
        dirUp,
        dirDown
    }
}
