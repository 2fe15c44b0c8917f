/*
 * Matches a component connection only by its parent component being flagged floor-level;
 * bottomYposition is ignored.
 */
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public static class OnFloorStrategy
    {
        public static bool IsMatchingComponentConnection(CntComponentConnection componentConnection, double bottomYposition)
        {
            return componentConnection.ParentCntComponent.IstBodengleich;
        }
    }
}
