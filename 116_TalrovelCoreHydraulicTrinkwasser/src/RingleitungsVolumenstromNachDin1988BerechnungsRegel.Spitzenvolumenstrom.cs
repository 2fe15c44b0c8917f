using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model
{
    public partial class RingleitungsVolumenstromNachDin1988BerechnungsRegel
    {
        /// <summary>
        /// A ring section carries its share of what the ring supplies: the DIN 1988-300 flows of all
        /// sections that leave the ring's nodes (the draw-off branches, neither a ring section nor the
        /// ring's inlet), or the given ring flow, scaled by the ratio of the section's sum flow from the
        /// Hardy-Cross distribution to the consumers' sum flow. The result is stored once per section.
        /// </summary>
        private void BerechneSpitzenVolumenstrom(Teilstrecke ringTeilstrecke,
            IDictionary<Teilstrecke, Volumenstrom> summenVolumenstromVerteilung,
            IDictionary<Teilstrecke, TeilstreckenVolumenstromNachDin1988> ergebnis,
            Teilstrecke[] alleRingTeilstrecken,
            TeilstreckenVolumenstromNachDin1988 ringVolumenstrom,
            Verhältnis nutzungsArtenFaktor, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            if (ergebnis.ContainsKey(ringTeilstrecke)) return;

            ringVolumenstrom ??= alleRingTeilstrecken
                .SelectMany(ts => new[] { ts.StartNode, ts.EndNode })
                .Distinct()
                .SelectMany(knoten => knoten.Teilstrecken)
                .Distinct()
                .Where(ts => !alleRingTeilstrecken.Contains(ts) && !IstRingEingang(ts, alleRingTeilstrecken))
                .Select(ts => ts.AuslegungsFall.TryGetErgebnis<TeilstreckenVolumenstromNachDin1988>(out var details) ? details : null)
                .Where(details => details != null)
                .ToArray()
                .Sum(nutzungsArtenFaktor, maxHydrantenTypS, maxHydrantenTypF);

            var verbraucherSumme = ringVolumenstrom.SummenVolumenstromAllerVerbraucher;
            var anteil = summenVolumenstromVerteilung.TryGetValue(ringTeilstrecke, out var summe) && verbraucherSumme.InLtrProSek > 0.0
                ? summe / verbraucherSumme
                : 0.0;

            ergebnis.Add(ringTeilstrecke, ringVolumenstrom.ErzeugeAnteiligenVolumenstrom(Verhältnis.FromProzent(System.Math.Abs(anteil) * 100)));
        }

        /// <summary>A section that feeds the ring flows on into one of its sections.</summary>
        private static bool IstRingEingang(Teilstrecke teilstrecke, Teilstrecke[] alleRingTeilstrecken)
        {
            return teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Any(alleRingTeilstrecken.Contains);
        }
    }
}
