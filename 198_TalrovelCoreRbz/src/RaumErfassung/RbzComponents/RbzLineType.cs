/*
 * Names line classifications; Invalid is zero, so a default value reads as Invalid.
 */
using mba = Talrovel.Common.Services.Contracts;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public enum RbzLineType
    {
        Invalid = 0,
        InsideOrOutside,
        Crossing,
        Throughout,
        BothOn
    }
}
