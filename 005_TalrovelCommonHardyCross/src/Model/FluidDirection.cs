/*
 * Direction constraint for each pipe; TwoWay is 0 and is the default a new Pipe gets.
 */
namespace Talrovel.Common.HardyCross.Model
{
    public enum FluidDirection
    {
        Blocked = -1,
        TwoWay = 0,
        ForwardOnly = 1,
        BackwardOnly = 2,
    }
}
