/*
 * Names three locations: inside, on and outside. IsInSide is zero and thus the default.
 */
using mba = Talrovel.Common.Services.Contracts;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public enum RbzLocation
    {
        IsInSide = 0,
        IsOn,
        IsOutSide
    }
}
