/*
 * Sets the summer design power of every cold water cooler in each pressure zone of a sizing
 * result. For each cooler, it takes the flow and outlet temperature of the section at its series
 * component's representative. It compares that outlet temperature with the inlet temperature of
 * the section at its cold water outlet and converts the difference, with that flow, into a power.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Nachbereitung
{
    public class KaltwasserKühlerLeistungsErmittler
    {
        public void ErmittleLeistungen(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
        {
            foreach (var druckstufe in auslegungsErgebnis.Druckstufen)
            {
                var sommerTemperatur = druckstufe.StartBauteil.Merkmale.EintrittsTemperaturImSommer ?? TrinkwasserTeilstreckenExtensions.KaltwasserDefaultTemperaturSommer;

                // Distinct is needed because one cooler can sit on several sections of a zone, so
                // each cooler is computed once per zone.
                foreach (var kaltwasserKühler in druckstufe.Teilstrecken.SelectMany(ts => ts.Bauteile.OfType<KaltwasserKühler>()).Distinct().ToArray())
                {
                    ErmittleLeistung(auslegungsErgebnis, kaltwasserKühler, sommerTemperatur);
                }
            }
        }

        private void ErmittleLeistung(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, KaltwasserKühler kaltwasserKühler, Temperatur sommerTemperatur)
        {
            // Both lookups read summer design case data. The .Value calls throw
            // InvalidOperationException when a temperature or flow is unset.
            var leitung = auslegungsErgebnis.GetTeilstrecke(kaltwasserKühler.PwcAusgang);
            var compareEntity = auslegungsErgebnis.GetTeilstrecke(kaltwasserKühler.PwccReihenBauteil.Repräsentant)
                    .GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Kaltwasserzirkulation)
                    .GetTrinkwasserDaten();

            var leistung = BerechneLeistung(
                    compareEntity.AusgangsTemperatur.Value,
                    leitung.GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.Kaltwasserzirkulation)
                    .GetTrinkwasserDaten().EingangsTemperatur.Value,
                    compareEntity.Volumenstrom.Value);
            
            kaltwasserKühler.BerechneteLeistung = leistung;
        }

        /// <summary>
        /// Returns null when the first temperature is below the second, for example 18 °C against
        /// 20 °C, and that null clears the cooler's stored power. A pair such as 25 °C against 20
        /// °C is converted using the flow.
        /// </summary>
        private Leistung? BerechneLeistung(Temperatur eingangsTemperatur, Temperatur ausgangsTemperatur, Volumenstrom volumenstrom)
        {
            if (eingangsTemperatur < ausgangsTemperatur) return null;
            return Talrovel.Common.Physics.Fluids.Wasser.Fluid.ConvertVolumenstromToLeistung(volumenstrom, ausgangsTemperatur, eingangsTemperatur);
        }
    }
}
