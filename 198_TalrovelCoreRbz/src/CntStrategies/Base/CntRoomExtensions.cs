/*
 * Tells whether a room holds a component that is not built in and has a connection accepting the
 * given layer.
 */
using System.Linq;
using Talrovel.Core.Rbz.Cnt;

namespace Talrovel.Core.Rbz.CntStrategies.Base
{
    public static class CntRoomExtensions
    {
        public static bool HasAnyComponentThatAcceptsLayer(this CntRoom cntRoom, string layer)
        {
            return cntRoom.CntComponents.Where(bt => !bt.IstBuildInComponent).Any(c => c.ComponentConnections.Any(cc => cc.IsAcceptedLayer(layer)));
        }
    }
}
