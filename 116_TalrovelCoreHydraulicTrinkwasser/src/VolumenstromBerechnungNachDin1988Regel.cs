/*
 * Computes DIN 1988-300 flows for a set of sections by depth-first recursion over the network.
 * BerechneVolumenstrom builds one Berechnung per call, which caches one result per section and
 * walks downstream from each requested section. A draw-off point yields its own result, a
 * pressure-regulating device takes over its downstream stage, and any other section sums the
 * results of its outgoing sections. Only requested sections get their result written back. Other
 * sections are computed only to feed the sums, or reuse a result they already have.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Services
{
    /// <summary>
    /// Sets the DIN 1988-300 flow of each given section as its design-case result and design flow. A section ending
    /// in a draw-off point carries that point's design flow; any other section carries the sum of
    /// the sections leaving it, so the peak flow follows from all draw-off points behind it; a
    /// pressure reducer or booster carries its downstream stage. Sections outside the given set
    /// keep a result they already have (ring lines, sub-networks).
    /// </summary>
    public class VolumenstromBerechnungNachDin1988Regel : IVolumenstromBerechnungsRegel
    {
        /// <summary>
        /// Passed to each draw-off point's GetVrAuslegung to obtain its design flow.
        /// </summary>
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        /// <summary>
        /// May be null; progress is then not published.
        /// </summary>
        private readonly ProgressManager _progressManager;

        public VolumenstromBerechnungNachDin1988Regel(INormVolumenstromRepository normVolumenstromRepository, ProgressManager progressManager)
        {
            _normVolumenstromRepository = normVolumenstromRepository;
            _progressManager = progressManager;
        }

        /// <summary>
        /// Single-section entry point: delegates with progress reporting switched off.
        /// </summary>
        public void BerechneVolumenstrom(TrinkwasserTeilstrecke teilstrecke, INutzungsart[] nutzungsarten, INutzungseinheit[] nutzungseinheiten, string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor, bool normVolumenströmeVerwenden, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            BerechneVolumenstrom(new[] { teilstrecke }, nutzungsarten, nutzungseinheiten, defaultNutzungsartId, nutzungsArtenFaktor, false, normVolumenströmeVerwenden, maxHydrantenTypS, maxHydrantenTypF);
        }

        public void BerechneVolumenstrom(IEnumerable<TrinkwasserTeilstrecke> teilstrecken, INutzungsart[] nutzungsarten, INutzungseinheit[] nutzungseinheiten, string defaultNutzungsartId,
            Verhältnis nutzungsArtenFaktor, bool indicateProgress, bool normVolumenströmeVerwenden, int maxHydrantenTypS, int maxHydrantenTypF)
        {
            // A set, so a section listed twice is computed once; the set also decides which
            // sections get results written.
            var zuBerechnen = new HashSet<Teilstrecke>(teilstrecken);
            var berechnung = new Berechnung(this, zuBerechnen, nutzungsarten, nutzungseinheiten, defaultNutzungsartId, nutzungsArtenFaktor, normVolumenströmeVerwenden, maxHydrantenTypS, maxHydrantenTypF);
            // Publishes one progress event with the number of sections; nothing further is
            // reported per section here.
            if (indicateProgress)
                _progressManager?.PublishProgress(new ProgressEvent("Volumenströme berechnen", zuBerechnen.Count));
            // A section already reached through an earlier one's recursion returns from the cache
            // at once.
            foreach (var teilstrecke in zuBerechnen)
                berechnung.Volumenstrom(teilstrecke);
        }

        /// <summary>
        /// Holds the inputs and the cache of one call, so results from different calls never mix.
        /// </summary>
        private class Berechnung
        {
            private readonly VolumenstromBerechnungNachDin1988Regel _regel;
            private readonly HashSet<Teilstrecke> _zuBerechnen;
            private readonly INutzungsart[] _nutzungsarten;
            private readonly INutzungseinheit[] _nutzungseinheiten;
            private readonly string _defaultNutzungsartId;
            private readonly Verhältnis _nutzungsArtenFaktor;
            private readonly bool _normVolumenströmeVerwenden;
            private readonly int _maxHydrantenTypS;
            private readonly int _maxHydrantenTypF;
            /// <summary>
            /// Results per section for this call, including those of sections outside the set.
            /// </summary>
            private readonly Dictionary<Teilstrecke, TeilstreckenVolumenstromNachDin1988> _ergebnisse = new Dictionary<Teilstrecke, TeilstreckenVolumenstromNachDin1988>();

            public Berechnung(VolumenstromBerechnungNachDin1988Regel regel, HashSet<Teilstrecke> zuBerechnen, INutzungsart[] nutzungsarten, INutzungseinheit[] nutzungseinheiten,
                string defaultNutzungsartId, Verhältnis nutzungsArtenFaktor, bool normVolumenströmeVerwenden, int maxHydrantenTypS, int maxHydrantenTypF)
            {
                _regel = regel;
                _zuBerechnen = zuBerechnen;
                _nutzungsarten = nutzungsarten;
                _nutzungseinheiten = nutzungseinheiten;
                _defaultNutzungsartId = defaultNutzungsartId;
                _nutzungsArtenFaktor = nutzungsArtenFaktor;
                _normVolumenströmeVerwenden = normVolumenströmeVerwenden;
                _maxHydrantenTypS = maxHydrantenTypS;
                _maxHydrantenTypF = maxHydrantenTypF;
            }

            /// <summary>
            /// Returns the section's result after computing the downstream sections first. Example
            /// for a loop from A to B and back to A, starting at A: A gets the empty placeholder,
            /// and B recurses to A and receives that placeholder. B therefore sums only its other
            /// outgoing sections, and A then sums B.
            /// </summary>
            public TeilstreckenVolumenstromNachDin1988 Volumenstrom(Teilstrecke teilstrecke)
            {
                // Cached from this call, either as a final result or as the placeholder of a
                // section still being computed.
                if (_ergebnisse.TryGetValue(teilstrecke, out var ergebnis))
                    return ergebnis;
                // A section outside the set that already has a design-case result is reused
                // unchanged; one without a result is computed below but never written to the
                // section.
                if (!_zuBerechnen.Contains(teilstrecke) && teilstrecke.AuslegungsFall.TryGetErgebnis(out ergebnis))
                    return ergebnis;

                // A section reached again through a ring or merging branches adds nothing.
                _ergebnisse[teilstrecke] = new TeilstreckenVolumenstromNachDin1988(_nutzungsArtenFaktor, _maxHydrantenTypS, _maxHydrantenTypF);

                // SingleOrDefault throws InvalidOperationException for a section with several
                // single consumers and gives null for a section with none.
                var verbraucher = teilstrecke.Einbauteile.OfType<IEinzelVerbraucher>().SingleOrDefault();
                if (verbraucher is IDruckRegulierungsVerbraucher)
                {
                    // A pressure reducer or booster carries what its downstream stage draws, as its
                    // calculation type passes it on; the stage starts at its single outgoing section.
                    var nachfolgendeDruckstufe = NachfolgendeTeilstrecken(teilstrecke).SingleOrDefault();
                    // Without an outgoing section the device carries an empty result; more than
                    // one outgoing section makes SingleOrDefault throw.
                    ergebnis = nachfolgendeDruckstufe == null
                        ? new TeilstreckenVolumenstromNachDin1988(_nutzungsArtenFaktor, _maxHydrantenTypS, _maxHydrantenTypF)
                        : Volumenstrom(nachfolgendeDruckstufe).ErzeugeTeilstreckenVolumenstromFürDruckregulierungsVerbraucher(verbraucher.Merkmale.GetDurchflussBerechnungsTyp(),
                            _nutzungsarten, _defaultNutzungsartId, _nutzungsArtenFaktor, _maxHydrantenTypS, _maxHydrantenTypF);
                }
                else if (verbraucher != null)
                {
                    // Design flow taken from the norm-flow repository, the norm-flow flag and the
                    // section's medium.
                    var verbraucherVolumenstrom = verbraucher.GetVrAuslegung(_regel._normVolumenstromRepository, _normVolumenströmeVerwenden, teilstrecke.Medium);
                    ergebnis = new TeilstreckenVolumenstromNachDin1988(verbraucher, verbraucherVolumenstrom, _nutzungsarten, _defaultNutzungsartId, _nutzungseinheiten,
                        _nutzungsArtenFaktor, _maxHydrantenTypS, _maxHydrantenTypF);
                }
                else
                {
                    // A plain pipe section carries the combined result of all its outgoing
                    // sections, each computed first by recursion.
                    ergebnis = NachfolgendeTeilstrecken(teilstrecke)
                        .Select(Volumenstrom)
                        .ToArray()
                        .Sum(_nutzungsArtenFaktor, _maxHydrantenTypS, _maxHydrantenTypF);
                }

                // Replaces the placeholder with the final result.
                _ergebnisse[teilstrecke] = ergebnis;
                if (_zuBerechnen.Contains(teilstrecke))
                {
                    // Only requested sections are changed: the result is added to the design case,
                    // and its AuslegungsVolumenstrom becomes the section's drinking-water flow.
                    teilstrecke.AuslegungsFall.AddErgebnis(ergebnis);
                    teilstrecke.AuslegungsFall.GetTrinkwasserDaten().Volumenstrom = ergebnis.AuslegungsVolumenstrom;
                }
                return ergebnis;
            }

            /// <summary>
            /// Outgoing sections for which IstRücklaufTeilstrecke is true are neither summed nor
            /// visited from here.
            /// </summary>
            private static IEnumerable<Teilstrecke> NachfolgendeTeilstrecken(Teilstrecke teilstrecke) =>
                teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Where(nachfolger => !nachfolger.IstRücklaufTeilstrecke());
        }
    }
}
