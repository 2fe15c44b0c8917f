/*
 * Base for rules that compute the pressure loss of every section of a ring from a directed flow
 * distribution; derived rules implement that calculation and can use the shared helpers, which
 * sign a section's drinking-water pressure loss by its flow direction.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen
{
    public abstract class RingleitungsDruckverlustBerechnungsRegel :
        IRingleitungsDruckverlustBerechnungsRegel
    {
        public abstract IDictionary<Teilstrecke, DruckVerlust> BerechneDruckverluste(Ringleitung ringleitung, IDictionary<Teilstrecke, GerichteterVolumenstrom> volumenstromVerteilung, Talrovel.Core.Hydraulic.Contracts.RohrFolgen.IRohrfolgeErmittler rohrfolgeErmittler, BetriebsFall betriebsFall, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF);

        protected virtual DruckVerlust BerechneVorzeichenBehaftetenDruckverlust(Teilstrecke teilstrecke, ITeilstreckenDatenDesBetriebsFalls betriebsFallDaten, Ringleitung ringleitung)
        {
            // The sign comes only from the flow direction of this operating case; teilstrecke and
            // ringleitung are not read in this base version.
            var vorzeichen = GetVorzeichenVonFließrichtung(betriebsFallDaten.Fließrichtung);

            return betriebsFallDaten.GetTrinkwasserDaten().GetDruckVerlust()*vorzeichen;
        }


        protected static int GetVorzeichenVonFließrichtung(Fließrichtung fließrichtung)
        {
            // Only Ausström_Stich_Übergang gives -1 and every other direction gives +1, so a loss
            // of 200 becomes -200 for that direction.
            return fließrichtung == Fließrichtung.Ausström_Stich_Übergang ? -1 : 1;
        }
    }
}
