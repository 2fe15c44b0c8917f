/*
 * Matches a component connection exactly when its parent component is flagged IstBodengleich; the
 * bottom height is ignored.
 */
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Abwasser.Base
{
    public static class OnFloorStrategy
    {
        public static bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            return componentConnection.ParentCntComponent.IstBodengleich;
        }
    }
}
