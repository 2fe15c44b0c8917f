/*
 * Added: the arms of a cross piece that are connected, as bits (written from Q_RasterObj_Cross,
 * whose cases give left 1, right 2, top 4, bottom 8).
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CrossConStatus
    {
        HORZ_LEFT_CON = 1,
        HORZ_RIGHT_CON = 2,
        VERT_TOP_CON = 4,
        VERT_BOTTOM_CON = 8
    }
}
