/*
 * Computes signed pressure losses for the segments of a ring main in the circulation operating
 * case, using the base rule's signed-loss calculation. Before any loss is calculated, every
 * segment's data for that case is updated with the flow rate and direction from the supplied
 * distribution, so each segment keeps these values after the call.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using Core.Hydraulic.Contracts.RohrFolgen;
    using Core.Hydraulic.Teilstrecken;
    using Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
    using Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
    using Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using PipeNetwork.Model.Bauteile;
    using Talrovel.Common.Domaintypes;

    public class ZirkulationsRingleitungsDruckverlustBerechnungsRegel : RingleitungsDruckverlustBerechnungsRegel
    {
        public override IDictionary<Teilstrecke, DruckVerlust> BerechneDruckverluste(Ringleitung ringleitung, IDictionary<Teilstrecke, GerichteterVolumenstrom> volumenstromVerteilung, IRohrfolgeErmittler rohrfolgeErmittler, BetriebsFall zirkulationsBetriebsFall,
           Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            // Each segment's case data is updated first, because the loss calculation below
            // receives that same case data object and must see the new flow and direction.
            foreach (KeyValuePair<Teilstrecke, GerichteterVolumenstrom> keyValue in volumenstromVerteilung)
            {
                keyValue.Key.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).GetTrinkwasserDaten().Volumenstrom = keyValue.Value.Volumenstrom;
                keyValue.Key.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall).Fließrichtung = keyValue.Value.Fließrichtung;
            }

            // The result has the same keys as the input distribution, so each segment gets exactly
            // one signed loss.
            return volumenstromVerteilung.ToDictionary(keyValue => keyValue.Key, keyValue => BerechneDruckVerlust(keyValue, ringleitung, zirkulationsBetriebsFall));
        }

        private DruckVerlust BerechneDruckVerlust(KeyValuePair<Teilstrecke, GerichteterVolumenstrom> keyValue, Ringleitung ringleitung, BetriebsFall zirkulationsBetriebsFall)
        {
            return this.BerechneVorzeichenBehaftetenDruckverlust(keyValue.Key, keyValue.Key.GetTeilstreckenDatenDesBetriebsFalls(zirkulationsBetriebsFall), ringleitung);
        }
    }
}
