/*
 * Fifteen hit results numbered 0 to 14 from hitNone; inserting a member renumbers every member
 * after it.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum HitStatus
    {
        hitNone,
        hitObject,
        hitStrand,
        hitSpace,
        hitOut,
        hitLabelUp,
        hitLabelDown,
        hitWall,
        hitWallUp,
        hitWallDown,
        hitFloor,
        hitFloorUp,
        hitFloorDown,
        hitTextLeft,
        hitTextRight
    }
}
