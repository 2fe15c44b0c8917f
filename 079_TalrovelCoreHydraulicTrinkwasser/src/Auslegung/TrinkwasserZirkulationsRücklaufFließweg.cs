/*
 * Computes pressure figures for a circulation return path using the design case of each of its
 * segments. Every per-segment lookup goes through GetBetriebsFallFürDruckVerlustBerechnung, so
 * changing that method changes all results here at once. GetÜberschüssigenDruck compares the
 * available pipe-friction pressure with the summed pipe-sizing losses. From those losses it first
 * takes out the reducer losses that belong to pumps and regulating valves.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    [Serializable]
    public class TrinkwasserZirkulationsRücklaufFließweg : TrinkwasserFließweg, ITrinkwasserZirkulationsRücklaufFließweg
    {
        public TrinkwasserZirkulationsRücklaufFließweg(Fließweg fließweg)
            : base(fließweg)
        {
        }

        public override Druck GetDruckverlustOhneRohreUndZetaWerte()
        {
            // Adds up the fitting pressure loss of each segment at that segment's own flow. A
            // missing flow counts as zero. Starting from Druck.Zero keeps the result a Druck even
            // when there are no segments.
            return Druck.Zero + Teilstrecken.Select(teilstrecke =>
            {
                var trinkwasserTeilstreckenErgebnis = GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten();
                var volumenstrom = trinkwasserTeilstreckenErgebnis.Volumenstrom;
                return trinkwasserTeilstreckenErgebnis.GetApparateDruckverlust(volumenstrom ?? Volumenstrom.Zero);
            }).Sum();
        }
        
        public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
        {
            // Always returns the design case, regardless of any other operating case the segment
            // may hold.
            return teilstrecke.AuslegungsFall;
        }

        public override Druck GetÜberschüssigenDruck()
        {
            var druckverluste = DruckVerlust.Zero;
            foreach (var tsg in Teilstrecken)
            {
                var druckverlustEinerTeilstrecke = GetBetriebsFallFürDruckVerlustBerechnung(tsg).GetTrinkwasserDaten()
                    .RohrDimensionierungsDruckverluste;
                druckverluste += druckverlustEinerTeilstrecke;
            }

            var gesammtverlust = Teilstrecken.Sum(GetDruckVerlustVonZuIgnorierendenReduzierStücken);
            // Reducer losses at pumps and regulating valves are taken back out of the sizing
            // losses before subtracting. For example, 100 hPa available, 80 hPa sizing losses and
            // 5 hPa of such reducer losses give 100 − (80 − 5) = 25 hPa. A negative result means
            // the losses exceed what is available.
            return VerfügbareRohrreibungsDruckdifferenz - (druckverluste - gesammtverlust);
        }

        /// <summary>
        /// Collects only the reducers reported by pumps and regulating valves for the design-case
        /// flow direction. Each is evaluated with water, the design-case flow (zero if missing),
        /// the design temperature (zero if missing) and the pipe's inner diameter.
        /// </summary>
        private DruckVerlust GetDruckVerlustVonZuIgnorierendenReduzierStücken(Teilstrecke teilstrecke)
        {
            return teilstrecke.Einbauteile.Where(eb => eb is Pumpe || eb is RegulierVentil).ToArray()
                .SelectMany(rv => rv.GetTeilstreckenEinbauteile(GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).Fließrichtung).OfType<Reduzierstück>()).ToArray()
                .Sum(r => r.BerechneDruckverlust(Wasser.Fluid,
                    GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten().Volumenstrom ?? Volumenstrom.Zero,
                    teilstrecke.AuslegungsTemperatur ?? Temperatur.Zero, teilstrecke.Rohr.Innendurchmesser,
                    GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).Fließrichtung));
        }
    }
}
