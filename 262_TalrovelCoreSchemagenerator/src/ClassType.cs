/*
 * Ten class kinds numbered from Empty at 0; None is last, at 9.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum ClassType
    {
        Empty,
        Object,
        AngleUser,
        UserKnot,
        Knot,
        Start,
        Pipe,
        Filler,
        Trash,
        None
    }
}
