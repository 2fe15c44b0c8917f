/*
 * Finds HeizungsTstück objects where flows from several IThermischerErzeuger components join, and
 * records on each one the VerzweigungsSegment inputs and outputs that meet there.
 * TryErkenneMehrkesselTstücke clears old results and sets segment media. It then walks the segment
 * graph from every segment that holds a generator part, using BestimmeStartNode and
 * ErzeugeTeilstreckenKetten to build chains of segments. The chains are filtered by
 * IstKetteMitNur1ErzeugerUnd1Verbraucher and split into Vorlauf and non-Vorlauf groups.
 * BestimmeTeilstreckenErzeuger gives each segment of a group a generator set, and
 * TrySetMehrkesselTstückDaten marks the HeizungsTstück at each point where that set grows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mehrkessel {
    internal class MehrkesselTstückErkennung {
        /// <summary>
        /// Applied once per run, before any filter reads a segment's Medium.
        /// </summary>
        private readonly TeilstreckenMediumBestimmungsRegel _teilstreckenMediumBestimmungsRegel;

        public MehrkesselTstückErkennung(TeilstreckenMediumBestimmungsRegel teilstreckenMediumBestimmungsRegel) {
            _teilstreckenMediumBestimmungsRegel = teilstreckenMediumBestimmungsRegel;
        }

        /// <summary>
        /// Returns true if either the Vorlauf pass or the non-Vorlauf pass wrote data to at least
        /// one HeizungsTstück. Data from earlier runs is cleared even when the method later returns
        /// false.
        /// </summary>
        public bool TryErkenneMehrkesselTstücke(IEnumerable<HeizungsTeilstrecke> teilstrecken) {
            var teilstreckenArray = teilstrecken as HeizungsTeilstrecke[] ?? teilstrecken.ToArray();
            // ToArray collects all HeizungsTstück objects before they are reset, so the reset does
            // not run while the query is still being enumerated.
            foreach (var tstück in teilstreckenArray.SelectMany(ts => ts.Bauteile.OfType<HeizungsTstück>()).ToArray()) {
                tstück.MehrkesselTstückDaten = null;
            }
            
            
            // Must run before the Medium checks below, because every filter and the walk direction
            // depend on the media set here.
            _teilstreckenMediumBestimmungsRegel.SetzeTeilstreckenMediumWennEindeutig(teilstreckenArray);

            var wwTeilstrecken = teilstreckenArray
                                 .Where(ts => !ts.Medium.IstRücklaufMedium() &&
                                              ts.Einbauteile.Any(eb => eb.IstEinbauteilVonThermischerErzeuger<IWärmeErzeuger>())).ToArray();

            var kklimaTeilstrecken = teilstreckenArray
                                     .Where(ts => !ts.Medium.IstRücklaufMedium() &&
                                                  ts.Einbauteile.Any(eb => eb.IstEinbauteilVonThermischerErzeuger<IKälteErzeuger>()))
                                     .ToArray();

            // Detection needs at least two non-return segments that hold IWärmeErzeuger parts, or
            // two that hold IKälteErzeuger parts. Otherwise there is nothing to join, and the
            // method stops with all data already cleared.
            if (wwTeilstrecken.Length <= 1 && kklimaTeilstrecken.Length <= 1)
                return false;


            var rücklaufTeilstrecken = teilstreckenArray
                                      .Where(ts => ts.Medium.IstRücklaufMedium() &&
                                                   ts.Einbauteile.Any(eb => eb.IstEinbauteilVonThermischerErzeuger<IThermischerErzeuger>()))
                                      .ToArray();


            // Every segment that holds a generator part is used as a start point. This includes
            // return segments that hold any IThermischerErzeuger part.
            var uniqueTeilstrecken = wwTeilstrecken.Concat(kklimaTeilstrecken).Concat(rücklaufTeilstrecken);
            List<HeizungsTeilstrecke[]> ketten = new List<HeizungsTeilstrecke[]>();
            foreach (var ts in uniqueTeilstrecken) {
                // Each start gets a fresh visited set. Within one start the set is shared by all
                // branches, so a segment reached through one branch is not walked again through
                // another.
                HashSet<HeizungsTeilstrecke> bereitsBesuchteTeilstrecken = new HashSet<HeizungsTeilstrecke>();
                // A start whose medium is not Vorlauf leads to a walk over non-Vorlauf segments
                // only.
                var istVorlauf = ts.Medium.IstVorlaufMedium();
                var startNode = BestimmeStartNode(ts);
                var ketteTs = ErzeugeTeilstreckenKetten(istVorlauf, ts, startNode, bereitsBesuchteTeilstrecken, Array.Empty<HeizungsTeilstrecke>());
                ketten.AddRange(ketteTs);
            }

            var teilstreckenKettenMitNur1ErzeugerUnd1Verbraucher = ketten.Where(IstKetteMitNur1ErzeugerUnd1Verbraucher).ToArray().Where(IstKetteMitNur1ErzeugerUnd1Verbraucher).ToArray();
            // A chain is grouped by the medium of its last segment, not its first.
            var vorlaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher = teilstreckenKettenMitNur1ErzeugerUnd1Verbraucher.Where(fw => fw.Last().Medium.IstVorlaufMedium()).ToArray();
            var vorlaufTeilstreckenErzeuger = BestimmeTeilstreckenErzeuger(vorlaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher);
            // The Vorlauf pass always runs before the non-Vorlauf pass. Both passes run, and their
            // results are combined with OR.
            var success = TrySetMehrkesselTstückDaten(vorlaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher, vorlaufTeilstreckenErzeuger, true);

            var rücklaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher = teilstreckenKettenMitNur1ErzeugerUnd1Verbraucher.Where(fw => !fw.Last().Medium.IstVorlaufMedium()).ToArray();
            var rücklaufTeilstreckenErzeuger = BestimmeTeilstreckenErzeuger(rücklaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher);
            if (TrySetMehrkesselTstückDaten(rücklaufTeilstreckenKettenMitNur1ErzeugerUnd1Verbraucher, rücklaufTeilstreckenErzeuger,
                                            false)) {
                success = true;
            }

            return success;
        }

     
        /// <summary>
        /// Prefers an end node that has exactly one attached segment (StartNode is checked first),
        /// so the walk leads away from that end. When both ends connect to further segments, it
        /// falls back to the inlet node for Vorlauf segments and the outlet node otherwise.
        /// </summary>
        private ITeilstreckenNode BestimmeStartNode(HeizungsTeilstrecke anfangsTeilstrecke) {
            bool istVorlaufTeilstrecke = anfangsTeilstrecke.Medium.IstVorlaufMedium();
            if (anfangsTeilstrecke.StartNode.Teilstrecken.Count() == 1)
                return anfangsTeilstrecke.StartNode;
            if (anfangsTeilstrecke.EndNode.Teilstrecken.Count() == 1)
                return anfangsTeilstrecke.EndNode;

            if (istVorlaufTeilstrecke)
                return Hydraulic.Extensions.TeilstreckeExtensions.GetEingangsKnoten(anfangsTeilstrecke);

            return Hydraulic.Extensions.TeilstreckeExtensions.GetAusgangsKnoten(anfangsTeilstrecke);
        }

        /// <summary>
        /// Depth-first walk that returns one chain for each path ending at a leaf or at an already
        /// visited segment. A chain is never empty, because the start segment is always added
        /// first. Example: start A, whose far node connects B and C, both leaves of the same medium
        /// kind, gives [A,B] and [A,C].
        /// </summary>
        private IEnumerable<HeizungsTeilstrecke[]> ErzeugeTeilstreckenKetten(bool besucheVorlauf, HeizungsTeilstrecke teilstrecke,
                                                                             ITeilstreckenNode node,
                                                                             HashSet<HeizungsTeilstrecke> bereitsBesuchteTeilstrecken,
                                                                             HeizungsTeilstrecke[] ketteBisHierher) {
            // A revisited segment ends the chain without being added to it, which stops the walk
            // from looping through cycles in the graph.
            if (bereitsBesuchteTeilstrecken.Contains(teilstrecke)) {
                return new[] {ketteBisHierher};
            }

            bereitsBesuchteTeilstrecken.Add(teilstrecke);
            // The walk continues from the node opposite the one it came in through.
            var naechsterKnoten = teilstrecke.StartNode == node ? teilstrecke.EndNode : teilstrecke.StartNode;

            ketteBisHierher = ketteBisHierher.Concat(new[] {teilstrecke}).ToArray();
            List<HeizungsTeilstrecke[]> ketten = new List<HeizungsTeilstrecke[]>();
            // Only segments of the same kind are followed: Vorlauf segments in a Vorlauf walk, all
            // other media in a non-Vorlauf walk. The start segment itself is never checked.
            foreach (var anschlussTs in naechsterKnoten.Teilstrecken.Cast<HeizungsTeilstrecke>()) {
                if (anschlussTs == teilstrecke) {
                    continue;
                }

                if (besucheVorlauf && !anschlussTs.Medium.IstVorlaufMedium()) {
                    continue;
                }

                if (!besucheVorlauf && anschlussTs.Medium.IstVorlaufMedium()) {
                    continue;
                }

                var ketteAb = ErzeugeTeilstreckenKetten(besucheVorlauf, anschlussTs, naechsterKnoten, bereitsBesuchteTeilstrecken, ketteBisHierher);
                ketten.AddRange(ketteAb);
            }

            // If no branch could be followed, this segment is a leaf and the path up to and
            // including it is returned.
            return ketten.Any() == false ? (IEnumerable<HeizungsTeilstrecke[]>) new[] {ketteBisHierher} : ketten;
        }

        /// <summary>
        /// Accepts a chain when its first and last segments hold at most one distinct generator
        /// main component in total, and the last segment has an end part of type
        /// IThermischerVerbraucher. A chain with no generator part passes the count check.
        /// </summary>
        private bool IstKetteMitNur1ErzeugerUnd1Verbraucher(HeizungsTeilstrecke[] kette) {
            var anzahlErzeuger = kette.First().Einbauteile.Where(eb => eb.IstEinbauteilVonThermischerErzeuger()).Select(eb => eb.HauptBauteil).Distinct().Count();
            var rücklaufTeilstrecke = kette.Last();
            // For a one-segment chain the first and last segment are the same, so it is counted
            // only once.
            if (kette.Length > 1)
                anzahlErzeuger += rücklaufTeilstrecke.Einbauteile.Where(eb => eb.IstEinbauteilVonThermischerErzeuger()).Select(eb => eb.HauptBauteil).Distinct().Count();

            if (anzahlErzeuger > 1)
                return false;

            if (!rücklaufTeilstrecke.Einbauteile.GetEndbauteile<IThermischerVerbraucher>().Any())
                return false;

            return true;
        }

        /// <summary> Bestimmt den Erzeuger für jede Teilstrecke. Die nachfolgenden Teilstrecken einer Kette übernehmen die Erzeuger der Anfangsteilstrecke </summary>
        private Dictionary<HeizungsTeilstrecke, IThermischerErzeuger[]> BestimmeTeilstreckenErzeuger(IEnumerable<HeizungsTeilstrecke[]> ketten) {
            // Later chains can overwrite or extend entries from earlier chains, so a segment
            // shared by several chains collects the generators of all of them.
            Dictionary<HeizungsTeilstrecke, IThermischerErzeuger[]> ketteErzeuger = new Dictionary<HeizungsTeilstrecke, IThermischerErzeuger[]>();
            foreach (var vfKette in ketten) {
                var anfangsTeilstrecke = vfKette.First();
                var errzeugerAnAnfang = anfangsTeilstrecke.Einbauteile.Where(eb => eb.IstEinbauteilVonThermischerErzeuger())
                                                          .Select(eb => eb.HauptBauteil).Distinct().OfType<IThermischerErzeuger>()
                                                          .ToArray();
                // The first segment is assigned its set, not merged, so any set it had received
                // from an earlier chain is replaced.
                ketteErzeuger[anfangsTeilstrecke] = errzeugerAnAnfang;
                foreach (var ts in vfKette.Skip(1)) {
                    if (!ketteErzeuger.TryGetValue(ts, out var erzeuger)) {
                        erzeuger = errzeugerAnAnfang;
                    }
                    else {
                        // Example: chains [A,C] from generator K1 and [B,C] from K2 give C the set
                        // {K1,K2}, while A gets {K1} and B gets {K2}.
                        erzeuger = erzeuger.Union(errzeugerAnAnfang).ToArray();
                    }

                    ketteErzeuger[ts] = erzeuger;
                }
            }

            return ketteErzeuger;
        }

        /// <summary>
        /// Walks each chain in pairs of neighbouring segments. A HeizungsTstück is marked where the
        /// generator set grows from one segment to the next, because that is where another
        /// generator's flow joins.
        /// </summary>
        private bool TrySetMehrkesselTstückDaten(IEnumerable<HeizungsTeilstrecke[]> ketten,
                                                 Dictionary<HeizungsTeilstrecke, IThermischerErzeuger[]> erzeuger, bool istVorlauf) {
            var success = false;
            foreach (var kette in ketten) {
                HeizungsTeilstrecke vorherigeTeilstrecke = null;
                foreach (var ts in kette) {
                    // Example: the previous segment maps to {K1} (length 1) and this one to
                    // {K1,K2} (length 2). Since 1 < 2, the element shared by the two segments is
                    // the joining point.
                    if (vorherigeTeilstrecke != null && erzeuger[vorherigeTeilstrecke].Length < erzeuger[ts].Length) {
                        var mehrkesselTstücke = vorherigeTeilstrecke.Bauteile.OfType<HeizungsTstück>()
                                                                    .Intersect(ts.Bauteile.OfType<HeizungsTstück>())
                                                                    .ToArray();
                        // If the two segments share no HeizungsTstück, the pair is skipped. Single
                        // below expects exactly one shared HeizungsTstück.
                        if (mehrkesselTstücke.Length != 1) {
                            if (mehrkesselTstücke.Length == 0) {
                                vorherigeTeilstrecke = ts;
                                continue;
                            }
                        }

                        success = true;

                        var tstück = mehrkesselTstücke.Single();

                        VerzweigungsSegment eingang;
                        VerzweigungsSegment ausgang;
                        // In Vorlauf chains flow runs along the chain, so the previous segment's
                        // side is the input. In non-Vorlauf chains the direction is reversed, so
                        // that side is the output.
                        if (istVorlauf) {
                            eingang = vorherigeTeilstrecke.Einbauteile.OfType<VerzweigungsSegment>().Single(eb => eb.HauptBauteil == tstück);
                            ausgang = ts.Einbauteile.OfType<VerzweigungsSegment>().Single(eb => eb.HauptBauteil == tstück);
                        }
                        else {
                            ausgang = vorherigeTeilstrecke.Einbauteile.OfType<VerzweigungsSegment>().Single(eb => eb.HauptBauteil == tstück);
                            eingang = ts.Einbauteile.OfType<VerzweigungsSegment>().Single(eb => eb.HauptBauteil == tstück);
                        }


                        // Data is created once per HeizungsTstück in each run and keeps the
                        // istVorlauf value of the pass that created it. A later pass only adds
                        // segments to it.
                        tstück.MehrkesselTstückDaten ??= new HeizungsTstückDaten(istVorlauf);

                        // The same HeizungsTstück can be reached by several chains, so each input
                        // and output is added only once.
                        if (tstück.MehrkesselTstückDaten.Eingänge.Contains(eingang) == false) {
                            tstück.MehrkesselTstückDaten.Eingänge.Add(eingang);
                        }

                        if (tstück.MehrkesselTstückDaten.Ausgänge.Contains(ausgang) == false) {
                            tstück.MehrkesselTstückDaten.Ausgänge.Add(ausgang);
                        }
                    }

                    vorherigeTeilstrecke = ts;
                }
            }

            return success;
        }
    }
}
