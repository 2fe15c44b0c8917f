/*
 * Horizontal positions; posCount (6) lies one past posCenter (5), the last position.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum PosX
    {
        posNone = 0,
        posLeft = 1,
        posRight = 2,
        posLeftMax = 3,
        posRightMax = 4,
        posCenter = 5,
        posCount = 6
    }
}
