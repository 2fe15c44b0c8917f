/*
 * Four allocation values, numbered 0 to 3 in declaration order.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum Allocation
    {
        allocTop,
        allocBottom,
        thermischEntkoppelt,
        allocMid
    }
}
