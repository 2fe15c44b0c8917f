/*
 * Six CircType values, None first at 0, numbered in declaration order.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CircType
    {
        None,
        FlatConnected,
        StrandConnected,
        Inliner,
        UseCircTWW,
        UseCircTWW_IL
    }
}
