/*
 * Vertical positions; posCount (5) lies one past posBottom (4).
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum PosY
    { 
        posNone = 0,
        posNext = 1,
        posPrev = 2,
        posTop = 3,
        posBottom = 4,
        posCount = 5
    }
}
