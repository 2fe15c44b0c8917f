/*
 * Explicit values centNone 0, centBottom 1 and centTop 2 fix each member's integer.
 */
namespace Talrovel.Core.Schemagenerator
{
    public enum CentralType
    {
        centNone = 0,
        centBottom = 1,
        centTop = 2
    }
}
