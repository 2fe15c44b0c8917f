/*
 * Raster type codes from rtNone (0) to rtConsumer (9); rtCount (10) equals the number of members
 * before it.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Q_RasterType
    {
        rtNone = 0,
        rtBase = 1,
        rtAngle = 2,
        rtArmature = 3,
        rtCross = 4,
        rtPipe = 5,
        rtT = 6,
        rtBack = 7,
        rtInterface = 8,
        rtConsumer = 9,
        rtCount = 10
    }
}
