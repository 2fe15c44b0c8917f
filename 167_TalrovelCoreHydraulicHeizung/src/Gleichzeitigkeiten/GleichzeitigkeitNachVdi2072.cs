/*
 * Implements a simultaneity rule with the count formula 0.03 + 0.5/√n + 0.47/n, applied to the
 * outputs weighted by their size, and exposes it through one shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Heizung.Model;

namespace Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten
{
    public class GleichzeitigkeitNachVdi2072 : GleichzeitigkeitsBerechnungsRegel
    {
        private GleichzeitigkeitNachVdi2072()
        {
        }

        public static GleichzeitigkeitNachVdi2072 Vdi2072 = new GleichzeitigkeitNachVdi2072();

        protected override double BerechneGleichzeitigkeitsFaktorNachFormel(double anzahlThermostationen)
        {
            return 0.03 + 0.5 / Math.Sqrt(anzahlThermostationen) + 0.47 / anzahlThermostationen;
        }

        public override double BerechneGleichzeitigkeitsFaktor(IEnumerable<Leistung> leistungen)
        {
            var potentielleLeistungen = new List<Leistung>(leistungen);
            if (potentielleLeistungen.Count <= 1) return 1.0;
            potentielleLeistungen.Sort();
            potentielleLeistungen.Reverse(); //Absteigend sortieren

            // Formula times count gives how many outputs run at once: the largest count fully and
            // the next one by the fractional rest. E.g. outputs 10, 8, 6 and 4 kW give n = 4,
            // 0.3975 · 4 = 1.59, so 10 + 8 · 0.59 = 14.72 of 28 kW, a factor of about 0.526.
            var gewichtetGleichzeitigeAnzahl = BerechneGleichzeitigkeitsFaktorNachFormel(potentielleLeistungen.Count) * potentielleLeistungen.Count;

            var anzahl = (int)Math.Floor(gewichtetGleichzeitigeAnzahl);
            var anzahlRest = gewichtetGleichzeitigeAnzahl - anzahl;

            var gleichzeitigeLeistung = Leistung.Zero;
            for (var i = 0; i < anzahl; i++)
            {
                gleichzeitigeLeistung += potentielleLeistungen[i];
            }
            // For n of at least 2 the weighted count stays below n, so this index is always within
            // the list.
            gleichzeitigeLeistung += potentielleLeistungen[anzahl] * anzahlRest;

            var gesamtLeistung = potentielleLeistungen.Sum();

            return gleichzeitigeLeistung / gesamtLeistung;
        }

        public override string Id => StandardGleichzeitigkeiten.Vdi2072.ToString();
        public override string DisplayName => StandardGleichzeitigkeiten.Vdi2072.GetDescription();
    }
}
