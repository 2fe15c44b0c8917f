/*
 * Names four sides, numbered clockwise from North at zero to West at three.
 */
using mba = Talrovel.Common.Services.Contracts;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public enum SideDirection
    {
        North = 0,
        East,
        South,
        West,
    }
}
