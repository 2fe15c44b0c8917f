/*
 * Computes a signed pressure loss for every section in a ring main's flow distribution. Each
 * section is treated as a drinking-water section, and its own pressure-loss calculation runs with
 * water at the section's design temperature and with the roughness of its pipe. The result is
 * multiplied by the sign derived from the flow direction.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    public class AllgemeineDruckverlustBerechnungsRegel : RingleitungsDruckverlustBerechnungsRegel
    {
        public override IDictionary<Teilstrecke, DruckVerlust> BerechneDruckverluste(Ringleitung ringleitung, IDictionary<Teilstrecke, GerichteterVolumenstrom> volumenstromVerteilung, IRohrfolgeErmittler rohrfolgeErmittler, BetriebsFall betriebsFall, Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            // Every key must be a TrinkwasserTeilstrecke, or the cast throws InvalidCastException.
            // The returned dictionary has exactly the keys of the distribution.
            return volumenstromVerteilung.ToDictionary(keyValue => keyValue.Key, keyValue => BerechneDruckVerlust((TrinkwasserTeilstrecke)keyValue.Key, keyValue.Value, betriebsFall));
        }

        private DruckVerlust BerechneDruckVerlust(TrinkwasserTeilstrecke teilstrecke, GerichteterVolumenstrom volumenstrom, BetriebsFall betriebsFall)
        {
            int vorzeichen = GetVorzeichenVonFließrichtung(volumenstrom.Fließrichtung);

            // The boolean argument is true only for BetriebsFall.Löschfall and
            // BetriebsFall.Spülfall, and the sign is applied after the calculation returns.
            return teilstrecke.DruckVerlustBerechnung.GetDruckVerlust(
                        betriebsFall,
                        Wasser.Fluid,
                        teilstrecke.AuslegungsTemperatur.Value,
                        volumenstrom.Volumenstrom,
                        volumenstrom.Fließrichtung,
                        betriebsFall == BetriebsFall.Löschfall || betriebsFall == BetriebsFall.Spülfall,
                        teilstrecke.Rohr.Rohrrauhigkeit) * vorzeichen;
        }
    }
}
