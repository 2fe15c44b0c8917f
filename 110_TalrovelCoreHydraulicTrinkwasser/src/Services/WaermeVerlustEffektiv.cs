/*
 * Holds an effective heat loss as a serializable section result. The value given to the
 * constructor is exposed read-only through WärmeVerlust and cannot change afterwards.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    [Serializable]
    public class WärmeVerlustEffektiv : TeilstreckenErgebnis, IWärmeVerlustEffektiv
    {
        public Leistung WärmeVerlust { get; }

        public WärmeVerlustEffektiv(Leistung wärmeVerlust)
        {
            WärmeVerlust = wärmeVerlust;
        }
    }
}
