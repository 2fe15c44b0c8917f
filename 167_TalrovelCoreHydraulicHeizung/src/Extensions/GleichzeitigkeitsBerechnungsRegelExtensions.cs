/*
 * Computes a simultaneity factor for the decentral domestic hot-water heaters of a pipe section's
 * design case. The heaters are read from the consumers in the heating data and split into those
 * with and without priority switching. Their outputs are then passed either to a rule object or to
 * an IGleichzeitigkeit. Both entry points share one private helper, which returns 1 for zero or
 * one output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class GleichzeitigkeitsBerechnungsRegelExtensions
    {
        public static double BerechneGleichzeitigkeitsFaktor(this IGleichzeitigkeitsBerechnungsRegel gleichzeitigkeitsBerechnungsRegel, Teilstrecke teilstrecke,
            bool vorrang)
        {
            // The vorrang flag selects which group of heaters contributes outputs; the other group
            // is ignored in this calculation.
            return BerechneGleichzeitigkeitsFaktor(gleichzeitigkeitsBerechnungsRegel.BerechneGleichzeitigkeitsFaktor,
                vorrang ? GetTweLeistungenMitVorrang(teilstrecke) : GetTweLeistungenOhneVorrang(teilstrecke));
        }

        public static double BerechneGleichzeitigkeitsFaktor(this IGleichzeitigkeit gleichzeitigkeit, Teilstrecke teilstrecke,
            bool vorrang)
        {
            return BerechneGleichzeitigkeitsFaktor(gleichzeitigkeit.Calculate,
                vorrang ? GetTweLeistungenMitVorrang(teilstrecke) : GetTweLeistungenOhneVorrang(teilstrecke));
        }

        public static IEnumerable<IDezentralerTrinkwasserErwärmerHeizung> GetDezentraleTrinkwasserErwärmerOhneVorrang(Teilstrecke teilstrecke)
        {
            // A heater counts as without priority when it is not an ITrinkwasserWärmeVerbraucher
            // at all, or when its IsVorrangschaltung is false.
            return GetDezentraleTrinkwasserErwärmer(teilstrecke, twe => !(twe is ITrinkwasserWärmeVerbraucher) || !((ITrinkwasserWärmeVerbraucher) twe).IsVorrangschaltung);
        }

        public static IEnumerable<IDezentralerTrinkwasserErwärmerHeizung> GetDezentraleTrinkwasserErwärmerMitVorrang(Teilstrecke teilstrecke)
        {
            return GetDezentraleTrinkwasserErwärmer(teilstrecke, twe => (twe is ITrinkwasserWärmeVerbraucher) && ((ITrinkwasserWärmeVerbraucher) twe).IsVorrangschaltung);
        }

        #region private methods

        private static double BerechneGleichzeitigkeitsFaktor(Func<IEnumerable<Leistung>, double> calculate, Leistung[] leistungen)
        {
            // With no heater or a single one there is nothing to overlap, so the factor is 1 and
            // the rule is not called at all; an empty section therefore also yields 1.
            if (leistungen.Length <= 1)
                return 1;

            return calculate(leistungen);
        }

        /// <summary>
        /// Leistung.Value is read for each selected heater, so these helpers expect every selected
        /// heater to have an output set.
        /// </summary>
        private static Leistung[] GetTweLeistungenOhneVorrang(Teilstrecke teilstrecke) 
            => GetDezentraleTrinkwasserErwärmerOhneVorrang(teilstrecke).Select(tw => tw.Leistung.Value).ToArray();

        private static Leistung[] GetTweLeistungenMitVorrang(Teilstrecke teilstrecke) 
            => GetDezentraleTrinkwasserErwärmerMitVorrang(teilstrecke).Select(tw => tw.Leistung.Value).ToArray();

        private static IEnumerable<IDezentralerTrinkwasserErwärmerHeizung> GetDezentraleTrinkwasserErwärmer(Teilstrecke teilstrecke, Predicate<IDezentralerTrinkwasserErwärmerHeizung> takeTwe)
        {
            return teilstrecke.AuslegungsFall.GetHeizungsDaten().WärmeVerbraucher.OfType<IDezentralerTrinkwasserErwärmerHeizung>()
                .Where(dezentralerTwe => takeTwe(dezentralerTwe));
        }
        #endregion
    }
}
