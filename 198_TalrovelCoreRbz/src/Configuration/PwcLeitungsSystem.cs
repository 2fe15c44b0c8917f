/*
 * Four PwcLeitungsSystem options; Direkt is listed first and so is the default zero value.
 */
namespace Talrovel.Core.Rbz.Configuration
{
    public enum PwcLeitungsSystem
    {
        Direkt,
        DirektHygOptimiert,
        Lorrivan,
        RingTStück,
    }
}
