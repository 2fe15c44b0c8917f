using System;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Services
{
    /// <summary>
    /// A component class registered with the component factory for one library component kind of
    /// one trade.
    /// </summary>
    public class BauteilKlassenInfo
    {
        public BauteilKlassenInfo(Type bauteilKlasse, componentTrade trade, componentKind componentKind)
        {
            BauteilKlasse = bauteilKlasse;
            Trade = trade;
            ComponentKind = componentKind;
        }

        public Type BauteilKlasse { get; }

        public componentTrade Trade { get; }

        public componentKind ComponentKind { get; }
    }
}
