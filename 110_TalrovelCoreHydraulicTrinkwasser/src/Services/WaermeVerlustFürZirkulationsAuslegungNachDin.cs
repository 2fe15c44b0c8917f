/*
 * Holds a section's heat loss for circulation design as a serializable result. The total
 * WärmeVerlust is set by the constructor and has only a private setter. The branch, through and
 * behind-mixing-point losses are optional and may be assigned later.
 */
using System;

using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    [Serializable]
    public class WärmeVerlustFürZirkulationsAuslegungNachDin : TeilstreckenErgebnis, IWärmeVerlustFürZirkulationsAuslegungNachDin
    {
        public Leistung WärmeVerlust { get; private set; }

        /// <summary>
        /// Null until assigned, since the constructor sets only the total.
        /// </summary>
        public Leistung? WärmeverlustAbzweig { get; set; }

        public Leistung? WärmeverlustDurchgang { get; set; }

        public Leistung? WärmeverlustZirkulationsTeilstreckeHinterMischpunkt { get; set; }

        public WärmeVerlustFürZirkulationsAuslegungNachDin(Leistung wärmeVerlust)
        {
            WärmeVerlust = wärmeVerlust;
        }
    }
}
