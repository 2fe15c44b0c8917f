/*
 * Works out, for every pipe segment (Teilstrecke), which pipes may be used there and returns them
 * as a dictionary of candidate lists sorted by ascending nominal width. Each list starts from the
 * segment's product sequence, or from its fixed pipe if it is already sized. Each configured
 * filter then narrows every list, and after each filter the lists are made consistent along every
 * chain of segments so that widths do not grow where that is forbidden. A subclass hook runs next,
 * and a final check posts messages for pairs that still conflict. The shared dictionary field and
 * the segments' AuslegungsGründe are written during a run, and a filter failure turns into a
 * single default pipe plus a logged message rather than an abort.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter.Exceptions;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Core.Products.Exceptions;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Messages.Contracts;
using static Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Core.Hydraulic.Contracts;

namespace Talrovel.Core.Hydraulic.Services.Auslegung.RohrFilter
{
    using Hydraulic = Talrovel.Core.Hydraulic.Shared.DimensionierungsGrundlagen.Hydraulic;

    /// <summary>
    /// Subclasses supply the filter list and may override the width rules, the enlargement message
    /// level and the post-filter hook; the chain logic here only calls those members.
    /// </summary>
    public abstract class VerfügbareTeilstreckenRohreErmittlungsRegel : IVerfügbareTeilstreckenRohreErmittlungsRegel
    {
        /// <summary>
        /// Receives logged filter failures and the conflict messages from the final chain check.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Source of the technical product data used to turn a product sequence into concrete
        /// pipes.
        /// </summary>
        private readonly IProductData _productData;

        /// <summary>
        /// Filters applied in enumeration order by the public entry points; their order matters
        /// because each one narrows the lists left by the previous one.
        /// </summary>
        protected abstract IEnumerable<TeilstreckenRohrFilter> StandardRohrFilter { get; }

        /// <summary>
        /// Result of the latest full run; replaced by a new dictionary on each run, so a dictionary
        /// returned earlier is not changed by later runs.
        /// </summary>
        protected Dictionary<Teilstrecke, IRohr[]> BereitsErmittelteVerfügbareRohre = new Dictionary<Teilstrecke, IRohr[]>();

        /// <summary>
        /// ctor for VerfügbareTeilstreckenRohreErmittlungsRegel
        /// </summary>
        protected VerfügbareTeilstreckenRohreErmittlungsRegel(IMessageCollection messageCollection, IProductData productData)
        {
            _messageCollection = messageCollection;
            _productData = productData;
        }

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können
        /// </summary>
        /// <returns>Dictionary der jeder Teilstrecke alle ausmöglichen Nennweiten abbildet</returns>
        public virtual Dictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IAusgelegterFließweg> fließwege, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Materialized once so the paths are not enumerated again; each path contributes its
            // segments as one chain.
            var fließwegeArray = fließwege as IAusgelegterFließweg[] ?? fließwege.ToArray();
            // Uses the standard filters and leaves exklusivNachFließgeschwindigkeit at its default
            // of false.
            ErmittleVerfügbareRohre(rohrfolgeErmittler, fließwegeArray.Select(fw => fw.Teilstrecken), StandardRohrFilter, fluid, fließwegMedium, args);
            // Returns the field the protected overload has just replaced.
            return BereitsErmittelteVerfügbareRohre;
        }

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können
        /// </summary>
        /// <returns>Dictionary der jeder Teilstrecke alle ausmöglichen Nennweiten abbildet</returns>
        public Dictionary<Teilstrecke, IRohr[]> ErmittleVerfügbareRohre(
            IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Same as the path-based overload, but the caller supplies the chains directly.
            var teilstreckenFolgenArray = teilstreckenKetten as IEnumerable<Teilstrecke>[] ?? teilstreckenKetten.ToArray();
            ErmittleVerfügbareRohre(rohrfolgeErmittler, teilstreckenFolgenArray, StandardRohrFilter, fluid, fließwegMedium, args);
            return BereitsErmittelteVerfügbareRohre;
        }

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können
        /// </summary>
        protected void ErmittleVerfügbareRohre(IRohrfolgeErmittler rohrfolgeErmittler,
            IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IEnumerable<TeilstreckenRohrFilter> anzuwendendeRohrFilter, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args, bool exklusivNachFließgeschwindigkeit = false)
        {
            // Each chain becomes an array because it is walked several times: forward, backward
            // and again during validation.
            var teilstreckenKettenEnumerable = teilstreckenKetten.Select(teilstreckenKette => teilstreckenKette as Teilstrecke[] ?? teilstreckenKette.ToArray()).ToArray();

            // If building the start lists below throws, the field is left holding this empty
            // dictionary rather than the previous result.
            BereitsErmittelteVerfügbareRohre = new Dictionary<Teilstrecke, IRohr[]>();

            // Distinct is needed because a segment shared by several chains must appear once; the
            // start-list builder adds keys with Add and would throw on a duplicate.
            var teilstrecken = teilstreckenKettenEnumerable.SelectMany(f => f).Distinct().ToArray();
            // Must run before filtering, because the filters and chain passes add new reasons to
            // the segments; already-sized segments keep theirs.
            ClearNennweitenAuswahlGrund(teilstrecken);
            BereitsErmittelteVerfügbareRohre = ErmittleAlleVerfügbarenRohre(rohrfolgeErmittler, teilstrecken, fließwegMedium, args);
            // After every single filter the chain narrowing runs again, so the next filter works
            // on lists that are already consistent along each chain.
            foreach (var filter in anzuwendendeRohrFilter)
            {
                foreach (var teilstrecke in teilstrecken)
                {
                    SetzeVerfügbareRohreFürTeilstrecke(filter, teilstrecke, BereitsErmittelteVerfügbareRohre, rohrfolgeErmittler, fluid, fließwegMedium, args);
                }

                WendeNennweitenVerjüngungsFilterAn(BereitsErmittelteVerfügbareRohre, teilstreckenKettenEnumerable);
            }

            // The hook sees the fully filtered lists before the conflict check; the base version
            // does nothing.
            NachAnwendungVonRohrFiltern(BereitsErmittelteVerfügbareRohre, teilstreckenKettenEnumerable, exklusivNachFließgeschwindigkeit, fließwegMedium, args);

            //Validierung der stetigen Nennweitenveränderung
            ValidiereStetigeRohrverjüngung(BereitsErmittelteVerfügbareRohre, teilstreckenKettenEnumerable);
        }

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können
        /// </summary>
        public abstract Dictionary<Teilstrecke, IRohr> ErmittleRohreNachFließgeschwindigkeit(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args);

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können unter Berücksichtigung von <see cref="VorgegebeneNennweiteRohrFilter"/>
        /// </summary>
        /// <returns>Dictionary der jeder Teilstrecke alle ausmöglichen Nennweiten abbildet</returns>
        public virtual Dictionary<Teilstrecke, IRohr[]> ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // The type test also matches subclasses of VorgegebeneNennweiteRohrFilter; the order
            // within StandardRohrFilter is kept.
            var filterArray = StandardRohrFilter.Where(f => f is VorgegebeneNennweiteRohrFilter).ToArray();

            return ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(rohrfolgeErmittler, teilstrecken, filterArray, fluid, fließwegMedium, args);
        }

        /// <summary>
        /// Ermittelt welche Nennweiten in jeder Teilstrecke ausgelegt werden können unter Berücksichtigung von <see cref="VorgegebeneNennweiteRohrFilter"/>
        /// </summary>
        /// <returns>Dictionary der jeder Teilstrecke alle ausmöglichen Nennweiten abbildet</returns>
        protected Dictionary<Teilstrecke, IRohr[]> ErmittleRohreUnterBerücksichtigungVorgegebenerNennweiten(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, TeilstreckenRohrFilter[] rohrFilterArray, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Unlike the full run, this path leaves the shared field and the segments' reasons
            // untouched and applies neither chain narrowing nor validation.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();
            var result = ErmittleAlleVerfügbarenRohre(rohrfolgeErmittler, teilstreckenArray, fließwegMedium, args);

            foreach (var filter in rohrFilterArray)
            {
                foreach (var teilstrecke in teilstreckenArray)
                {
                    // Filters write into the local result only; a segment whose list becomes empty
                    // still stops the loop with an exception.
                    SetzeVerfügbareRohreFürTeilstrecke(filter, teilstrecke, result, rohrfolgeErmittler, fluid, fließwegMedium, args);
                }
            }

            return result;
        }

        /// <summary>
        /// Ermittelt alle verfügbaren Rohre unter Berücksichtigung benutzerdefinierter und automatischer Einstellungen
        /// </summary>      
        public Dictionary<Teilstrecke, IRohr[]> ErmittleAlleVerfügbarenRohre(IRohrfolgeErmittler rohrfolgeErmittler, IEnumerable<Teilstrecke> teilstrecken, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // Throws on a segment that occurs twice in the input, because Add does not accept
            // duplicate keys.
            var result = new Dictionary<Teilstrecke, IRohr[]>();
            foreach (var teilstrecke in teilstrecken)
            {
                // Each list comes back ascending by nominal width, which the chain passes rely on,
                // so First is the smallest and Last the largest.
                var ermittelteRohre = ErmittleAlleVerfügbarenRohre(rohrfolgeErmittler, teilstrecke, fließwegMedium, args).ToArray();
                result.Add(teilstrecke, ermittelteRohre);
            }

            return result;
        }
        /// <summary>
        /// Resets the stored reasons only for segments that are not yet sized, so their reasons
        /// reflect the current run alone.
        /// </summary>
        private void ClearNennweitenAuswahlGrund(IEnumerable<Teilstrecke> teilstrecken)
        {
            foreach (var t in teilstrecken.Where(ts => !ts.IstVorDimensioniert))
            {
                t.AuslegungsGründe.ClearAll();
            }
        }

        /// <summary>
        /// Ermittelt alle verfügbaren Rohre der Teilstrecke unter Berücksichtigung benutzerdefinierter und automatischer Einstellungen
        /// </summary>      
        private IEnumerable<IRohr> ErmittleAlleVerfügbarenRohre(IRohrfolgeErmittler rohrfolgeErmittler, Teilstrecke teilstrecke, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            // An already-sized segment has exactly one candidate, its current pipe, and no filter
            // can offer an alternative.
            if (teilstrecke.IstVorDimensioniert)
            {
                if (teilstrecke.Rohr == null)
                {
                    throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde());
                }

                return new[] { teilstrecke.Rohr };
            }

            IRohr[] result;
            // Kept null until the lookup succeeds so the exception helper can tell whether the
            // sequence itself was found.
            Produktfolge rohrfolge = null;
            try
            {
                rohrfolge = rohrfolgeErmittler.GetRohrfolge(teilstrecke);
                // Keeps only pipes that allow the segment's own medium and sorts them by
                // Nennweite; the fließwegMedium argument is not used for this check.
                result = _productData.TechnischeDatenRepository.GetProdukte<IRohr>(rohrfolge.Produkte).Where(r => r.IsMediumAllowed(teilstrecke.Medium)).OrderBy(p => p.Nennweite).ToArray();
                // An empty list after the medium check is reported with the sequence name, so a
                // sequence with pipes that all reject the medium fails here.
                if (!result.Any())
                {
                    throw new InvalidRohrfolgeException(teilstrecke, rohrfolge.Name, null, DitaTextFactory.DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(rohrfolge.Name));
                }
            }
            catch (ProduktFolgeNotFoundException e)
            {
                // The three handlers turn lookup and data failures into one
                // InvalidRohrfolgeException type that names the segment.
                throw CreateInvalidRohrfolgeException(teilstrecke, rohrfolge, e);
            }
            catch (ProduktNotFoundException e)
            {
                throw CreateInvalidRohrfolgeException(teilstrecke, rohrfolge, e);
            }
            catch (InvalidOperationException e)
            {
                throw CreateInvalidRohrfolgeException(teilstrecke, rohrfolge, e);
            }

            return result;
        }

        /// <summary>
        /// Adds the KeineRohreVerfügbar reason to the segment before building the exception, so the
        /// segment records why it has no choice even though the run stops.
        /// </summary>
        private InvalidRohrfolgeException CreateInvalidRohrfolgeException(Teilstrecke teilstrecke, Produktfolge rohrfolge, Exception exception)
        {
            teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(Hydraulic.KeineRohreVerfügbar);

            // The name comes from the loaded sequence, else the segment's fixed sequence id, else
            // an empty string.
            var rohrfolgenName = rohrfolge?.Name ?? (!string.IsNullOrEmpty(teilstrecke.Merkmale.FestgelegteRohrFolgeId) ? teilstrecke.Merkmale.FestgelegteRohrFolgeId : "");
            // Without any name the text states that no sequence is stored; otherwise it states
            // that the named sequence's data was not found.
            if (string.IsNullOrEmpty(rohrfolgenName))
            {
                return new InvalidRohrfolgeException(teilstrecke, rohrfolgenName, exception, DitaTextFactory.KeineRohrfolgeHinterlegt(exception.Message));
            }

            return new InvalidRohrfolgeException(teilstrecke, rohrfolgenName, exception, DitaTextFactory.DieDatenDerRohrfolgeWurdenNichtGefunden(rohrfolgenName, exception.Message));
        }

        /// <summary>
        /// The segment must already be a key in the dictionary, or the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        internal void SetzeVerfügbareRohreFürTeilstrecke(TeilstreckenRohrFilter teilstreckenRohrFilter,
            Teilstrecke teilstrecke, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IRohrfolgeErmittler rohrfolgeErmittler, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            var rohreKandidaten = verfügbareTeilstreckenRohre[teilstrecke];
            var zulässigeRohre = FiltereTeilstreckenRohre(rohreKandidaten, teilstreckenRohrFilter, teilstrecke, rohrfolgeErmittler, fluid, fließwegMedium, args);

            // Only a change in count is written back; a filter result of equal length counts as
            // unchanged and is not stored.
            if (zulässigeRohre.Length != rohreKandidaten.Length)
            {
                verfügbareTeilstreckenRohre[teilstrecke] = zulässigeRohre;
            }

            // The empty list is stored first and the exception then stops the whole run.
            if (!zulässigeRohre.Any())
            {
                throw new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.KeinPassendesRohrFuerTeilstreckeVerfuegbar());
            }
        }

        /// <summary>
        /// A filter that gives up with RohrFilterException does not stop the run: the segment is
        /// reduced to the exception's default pipe and the exception is logged at its own level;
        /// other exceptions propagate.
        /// </summary>
        internal IRohr[] FiltereTeilstreckenRohre(IRohr[] verfügbareRohre, TeilstreckenRohrFilter teilstreckenRohrFilter, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, IFluid fluid, Medium? fließwegMedium, IRohrFilterArgs args)
        {
            try
            {
                verfügbareRohre = teilstreckenRohrFilter.FiltereZulässigeRohre(verfügbareRohre, teilstrecke, rohrfolgeErmittler, fluid, fließwegMedium, args);
            }
            catch (RohrFilterException e)
            {
                verfügbareRohre = new[] { e.DefaultRohr };

                _messageCollection.Add(e, e.MessageLevel);
            }

            return verfügbareRohre;
        }

        protected virtual DatanormLink GetInlinerInnenRohrProdukt()
        {
            return null;
        }

        /// <summary>
        /// Runs only the chain narrowing and the conflict check on a dictionary the caller owns,
        /// which is changed in place; no filters are applied.
        /// </summary>
        public void ÜberpüfeAufSteteNennweitenVerjüngung(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IEnumerable<IEnumerable<Teilstrecke>> teilstreckenKetten, IRohrFilterArgs args)
        {
            var teilstreckenKettenEnumerable = teilstreckenKetten.Select(teilstreckenKette => teilstreckenKette as Teilstrecke[] ?? teilstreckenKette.ToArray()).ToArray();
            WendeNennweitenVerjüngungsFilterAn(verfügbareTeilstreckenRohre, teilstreckenKettenEnumerable);

            //Validierung der stetigen Nennweitenveränderung
            ValidiereStetigeRohrverjüngung(verfügbareTeilstreckenRohre, teilstreckenKettenEnumerable);
        }

        /// <summary>
        /// The forward pass limits each segment by its predecessor and the backward pass by its
        /// successor; chains run in order on one shared dictionary, so a segment in several chains
        /// is narrowed by each of them.
        /// </summary>
        internal void WendeNennweitenVerjüngungsFilterAn(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, IEnumerable<Teilstrecke[]> teilstreckenFolgen)
        {
            foreach (var teilstreckenFolge in teilstreckenFolgen)
            {
                EntferneZuGroßeRohreAusTeilstreckenFolge(verfügbareTeilstreckenRohre, teilstreckenFolge);

                EntferneZuKleineRohreAusTeilstreckenFolge(verfügbareTeilstreckenRohre, teilstreckenFolge);
            }
        }

        /// <summary>
        /// Walks the chain from front to back and narrows each segment against the one before it,
        /// using the predecessor's list as it stands at that moment.
        /// </summary>
        private void EntferneZuGroßeRohreAusTeilstreckenFolge(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke[] teilstreckenFolge)
        {
            Teilstrecke vorhergehendeTeilstrecke = null;
            foreach (var teilstrecke in teilstreckenFolge)
            {
                if (vorhergehendeTeilstrecke != null)
                {
                    // With the base rules this branch always runs, removing candidates wider than
                    // the predecessor's widest; it has a visible effect only if a candidate is
                    // actually removed.
                    if (!IstNennweitenVergrößerungErlaubt(vorhergehendeTeilstrecke, teilstrecke))
                    {
                        var verfügbareRohre = verfügbareTeilstreckenRohre[teilstrecke];
                        var gefilterteRohre = EntferneZuGroßeRohreAusTeilstrecke(verfügbareTeilstreckenRohre, teilstrecke, vorhergehendeTeilstrecke);
                        // A shorter list means the predecessor's limits took effect; otherwise the
                        // entry is left alone.
                        if (gefilterteRohre.Length < verfügbareRohre.Length)
                        {
                            verfügbareTeilstreckenRohre[teilstrecke] = gefilterteRohre;

                            // A hint is written only when exactly one width is left, naming that
                            // width.
                            if (gefilterteRohre.Length == 1)
                            {
                                var nennweite = gefilterteRohre.Last().Nennweite.ToString();

                                // The hint text depends on where the predecessor sits: among the
                                // current segment's incoming segments, its outgoing segments, or
                                // otherwise next to it.
                                teilstrecke.AuslegungsGründe.AddHinweis(teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Contains(vorhergehendeTeilstrecke)
                                    ? Hydraulic.GetGrundEntferneZuGroßeRohreVorhergehendeTeilstrecke(nennweite)
                                    : (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(vorhergehendeTeilstrecke)
                                        ? Hydraulic.GetGrundEntferneZuGroßeRohreNachfolgendeTeilstrecke(nennweite)
                                        : Hydraulic.GetGrundEntferneZuGroßeRohreAngrenzendeTeilstrecke(nennweite)));
                            }

                        }
                    }

                    // With the base rules this branch is skipped; a subclass that forbids reducing
                    // the width gets too-narrow candidates removed here.
                    if (!IstNennweitenVerkleinerungErlaubt(vorhergehendeTeilstrecke, teilstrecke))
                    {
                        var verfügbareRohre = verfügbareTeilstreckenRohre[teilstrecke];
                        var gefilterteRohre = EntferneZuKleineRohreAusTeilstrecke(verfügbareTeilstreckenRohre, teilstrecke, vorhergehendeTeilstrecke);
                        if (gefilterteRohre.Length < verfügbareRohre.Length)
                        {
                            verfügbareTeilstreckenRohre[teilstrecke] = gefilterteRohre;

                            if (gefilterteRohre.Length == 1)
                            {
                                var nennweite = gefilterteRohre.First().Nennweite.ToString();
                                teilstrecke.AuslegungsGründe.AddHinweis(teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Contains(vorhergehendeTeilstrecke)
                                   ? Hydraulic.GetGrundEntferneZuKleineRohreVorhergehendeTeilstrecke(nennweite)
                                   : (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(vorhergehendeTeilstrecke)
                                       ? Hydraulic.GetGrundEntferneZuKleineRohreNachfolgendeTeilstrecke(nennweite)
                                       : Hydraulic.GetGrundEntferneZuKleineRohreAngrenzendeTeilstrecke(nennweite)));
                            }
                        }
                    }
                }

                // The first segment of a chain is never narrowed by this pass, since it has no
                // predecessor.
                vorhergehendeTeilstrecke = teilstrecke;
            }
        }

        /// <summary>
        /// Base rule: a segment may never be wider than the segment before it in the chain.
        /// </summary>
        protected virtual bool IstNennweitenVergrößerungErlaubt(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            return false;
        }

        /// <summary>
        /// Base rule: a segment may always be narrower than the segment before it.
        /// </summary>
        protected virtual bool IstNennweitenVerkleinerungErlaubt(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            return true;
        }

        /// <summary>
        /// The reference is the widest pipe of the other segment; TakeWhile keeps the leading
        /// candidates for which that pipe's IstRohrKleiner(rohr) is false and stops at the first
        /// true one, which relies on the ascending sort.
        /// </summary>
        private IRohr[] EntferneZuGroßeRohreAusTeilstrecke(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke aktuelleTeilstrecke, Teilstrecke vorhergehendeTeilstrecke)
        {
            // Example: reference list [DN20, DN25, DN32] and current list [DN25, DN32, DN40]; if
            // DN32.IstRohrKleiner is true only for DN40, the current list becomes [DN25, DN32].
            var größtesRohrVorhergehendeTeilstrecke = verfügbareTeilstreckenRohre[vorhergehendeTeilstrecke].Last();

            var aktuelleVerfügbareRohrliste = verfügbareTeilstreckenRohre[aktuelleTeilstrecke];
            var gefiltertesRohr = aktuelleVerfügbareRohrliste.TakeWhile(rohr => !größtesRohrVorhergehendeTeilstrecke.IstRohrKleiner(rohr)).ToArray();

            // If nothing is left, the current segment's narrowest pipe is kept so the list never
            // becomes empty; a conflict left this way is reported later by the validation.
            if (!gefiltertesRohr.Any())
            {
                return new[] { aktuelleVerfügbareRohrliste.First() };
            }

            return gefiltertesRohr;
        }

        /// <summary>
        /// Walks the chain from back to front so each segment is limited by the segment after it,
        /// which has already been narrowed by this pass.
        /// </summary>
        private void EntferneZuKleineRohreAusTeilstreckenFolge(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke[] teilstreckenFolge)
        {
            Teilstrecke nachfolgendeTeilstrecke = null;
            // Enumerable.Reverse yields the elements in reverse order and leaves the array
            // unchanged.
            foreach (var teilstrecke in Enumerable.Reverse(teilstreckenFolge))
            {
                if (nachfolgendeTeilstrecke != null)
                {
                    // The earlier segment is passed first, as in the forward pass, so both passes
                    // ask the same pair question; with the base rules this removes candidates
                    // narrower than the successor's narrowest.
                    if (!IstNennweitenVergrößerungErlaubt(teilstrecke, nachfolgendeTeilstrecke))
                    {
                        var verfügbareRohre = verfügbareTeilstreckenRohre[teilstrecke];
                        var gefilterteRohre = EntferneZuKleineRohreAusTeilstrecke(verfügbareTeilstreckenRohre, teilstrecke, nachfolgendeTeilstrecke);
                        if (gefilterteRohre.Length < verfügbareRohre.Length)
                        {
                            verfügbareTeilstreckenRohre[teilstrecke] = gefilterteRohre;

                            // Unlike the forward pass, this hint is written on every narrowing,
                            // not only when one width is left, and it names the narrowest
                            // remaining width.
                            var nennweite = gefilterteRohre.First().Nennweite.ToString();

                            teilstrecke.AuslegungsGründe.AddHinweis(teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Contains(nachfolgendeTeilstrecke)
                                ? Hydraulic.GetGrundEntferneZuKleineRohreVorhergehendeTeilstrecke(nennweite)
                                : (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(nachfolgendeTeilstrecke) ? Hydraulic.GetGrundEntferneZuKleineRohreNachfolgendeTeilstrecke(nennweite)
                                    : Hydraulic.GetGrundEntferneZuKleineRohreAngrenzendeTeilstrecke(nennweite)));

                        }
                    }

                    // With the base rules reduction is allowed and this branch is skipped.
                    if (!IstNennweitenVerkleinerungErlaubt(teilstrecke, nachfolgendeTeilstrecke))
                    {
                        var verfügbareRohre = verfügbareTeilstreckenRohre[teilstrecke];
                        var gefilterteRohre = EntferneZuGroßeRohreAusTeilstrecke(verfügbareTeilstreckenRohre, teilstrecke, nachfolgendeTeilstrecke);
                        if (gefilterteRohre.Length < verfügbareRohre.Length)
                        {
                            verfügbareTeilstreckenRohre[teilstrecke] = gefilterteRohre;

                            if (gefilterteRohre.Length == 1)
                            {
                                var nennweite = gefilterteRohre.Last().Nennweite.ToString();
                                teilstrecke.AuslegungsGründe.AddHinweis(teilstrecke.AuslegungsFall.EingehendeTeilstrecken.Contains(nachfolgendeTeilstrecke)
                                    ? Hydraulic.GetGrundEntferneZuGroßeRohreVorhergehendeTeilstrecke(nennweite)
                                    : (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(nachfolgendeTeilstrecke)
                                        ? Hydraulic.GetGrundEntferneZuGroßeRohreNachfolgendeTeilstrecke(nennweite)
                                        : Hydraulic.GetGrundEntferneZuGroßeRohreAngrenzendeTeilstrecke(nennweite)));
                            }
                        }
                    }
                }

                nachfolgendeTeilstrecke = teilstrecke;
            }
        }

        /// <summary>
        /// SkipWhile drops the leading candidates that IstRohrKleiner reports as smaller than the
        /// other segment's narrowest pipe; the ascending sort makes this drop exactly the
        /// too-narrow prefix.
        /// </summary>
        private IRohr[] EntferneZuKleineRohreAusTeilstrecke(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke aktuelleTeilstrecke, Teilstrecke nachfolgendeTeilstrecke)
        {
            var kleinstesRohrNachfolgendeTeilstrecke = verfügbareTeilstreckenRohre[nachfolgendeTeilstrecke].First();

            var aktuelleVerfügbareRohrliste = verfügbareTeilstreckenRohre[aktuelleTeilstrecke];
            var gefiltertesRohr = aktuelleVerfügbareRohrliste.SkipWhile(rohr => rohr.IstRohrKleiner(kleinstesRohrNachfolgendeTeilstrecke)).ToArray();

            // If every candidate was too narrow, the current segment's widest pipe is kept so the
            // list never becomes empty.
            if (!gefiltertesRohr.Any())
            {
                return new[] { aktuelleVerfügbareRohrliste.Last() };
            }

            return gefiltertesRohr;
        }

        /// <summary>
        /// Checks each chain in turn; it only reports and never changes the dictionary.
        /// </summary>
        internal void ValidiereStetigeRohrverjüngung(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke[][] teilstreckenFolgen)
        {
            foreach (var teilstreckenFolge in teilstreckenFolgen)
            {
                ValidiereStetigeRohrverjüngung(verfügbareTeilstreckenRohre, teilstreckenFolge);
            }
        }

        /// <summary>
        /// Finds adjacent pairs that narrowing could not reconcile because it kept a fallback pipe.
        /// </summary>
        private void ValidiereStetigeRohrverjüngung(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke[] teilstreckenFolge)
        {
            Teilstrecke vorhergehendeTeilstrecke = null;
            foreach (var teilstrecke in teilstreckenFolge)
            {
                if (vorhergehendeTeilstrecke != null)
                {
                    // The logging block is keyed by both segment ids plus a fixed suffix, giving
                    // each adjacent pair its own block.
                    using (_messageCollection.CreateLoggingBlock(teilstrecke.TeilstreckenId + vorhergehendeTeilstrecke.TeilstreckenId + "NennweitenVerjüngung"))
                    {
                        // Example: predecessor left with [DN20] and current with [DN25, DN32]; the
                        // forward pass kept DN25 as fallback, and if every predecessor pipe is
                        // smaller than DN25 an enlargement message is posted.
                        if (!IstNennweitenVergrößerungErlaubt(vorhergehendeTeilstrecke, teilstrecke))
                        {
                            var kleinstesRohr = verfügbareTeilstreckenRohre[teilstrecke].First();
                            var vorhergehendeRohre = verfügbareTeilstreckenRohre[vorhergehendeTeilstrecke];
                            if (vorhergehendeRohre.All(r => r.IstRohrKleiner(kleinstesRohr)))
                            {
                                var message = ErzeugeNennweitenVergrößerungsMessage(vorhergehendeTeilstrecke, teilstrecke, kleinstesRohr, vorhergehendeRohre);
                                _messageCollection.Add(message, true);
                            }
                        }

                        // Mirror check: reported when every predecessor pipe is wider than the
                        // current segment's widest candidate.
                        if (!IstNennweitenVerkleinerungErlaubt(vorhergehendeTeilstrecke, teilstrecke))
                        {
                            var größtesRohr = verfügbareTeilstreckenRohre[teilstrecke].Last();
                            var vorhergehendeRohre = verfügbareTeilstreckenRohre[vorhergehendeTeilstrecke];
                            if (vorhergehendeRohre.All(r => größtesRohr.IstRohrKleiner(r)))
                            {
                                var message = ErzeugeNennweitenVerkleinerungsMessage(vorhergehendeTeilstrecke, teilstrecke, größtesRohr, vorhergehendeRohre);
                                _messageCollection.Add(message, true);
                            }
                        }
                    }
                }

                vorhergehendeTeilstrecke = teilstrecke;
            }
        }

        /// <summary>
        /// The text uses the current segment's narrowest pipe and the predecessor's widest, and
        /// depends on whether the predecessor is among the current segment's outgoing segments.
        /// </summary>
        protected virtual IMessage ErzeugeNennweitenVergrößerungsMessage(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke teilstrecke, IRohr kleinstesRohr, IRohr[] vorhergehendeRohre)
        {
            var messageLevel = GetMessageLevelFürNennweitenVergrößerungsMessage(teilstrecke);

            if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(vorhergehendeTeilstrecke))
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NennweitenVergroesserungAbgehend(kleinstesRohr.Nennweite.ToString(), vorhergehendeRohre.Last().Nennweite.ToString())), messageLevel);
            }

            return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NennweitenVergroesserungEingehend(kleinstesRohr.Nennweite.ToString(), vorhergehendeRohre.Last().Nennweite.ToString())), messageLevel);
        }

        /// <summary>
        /// An enlargement in a cooling case (Kälte) is a fatal error; in every other case it is an
        /// error.
        /// </summary>
        protected virtual MessageLevel GetMessageLevelFürNennweitenVergrößerungsMessage(Teilstrecke teilstrecke)
        {
            return teilstrecke.AuslegungsFall.BetriebsFall == BetriebsFall.Kälte ? MessageLevel.FatalError : MessageLevel.Error;
        }

        /// <summary>
        /// Always at Error level; the text uses the current segment's widest pipe and the
        /// predecessor's narrowest.
        /// </summary>
        private IMessage ErzeugeNennweitenVerkleinerungsMessage(Teilstrecke vorhergehendeTeilstrecke, Teilstrecke teilstrecke, IRohr größtesRohr, IRohr[] vorhergehendeRohre)
        {
            if (teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Contains(vorhergehendeTeilstrecke))
            {
                return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NennweitenVerkleinerungAbgehend(größtesRohr.Nennweite.ToString(), vorhergehendeRohre.First().Nennweite.ToString())), MessageLevel.Error);
            }

            return MessageFactory.CreateMessage(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.NennweitenVerkleinerungEingehend(größtesRohr.Nennweite.ToString(), vorhergehendeRohre.First().Nennweite.ToString())), MessageLevel.Error);
        }

        /// <summary>
        /// Called once per full run after all filters and chain passes and before validation;
        /// subclasses may narrow the lists further here, and their result is then checked by the
        /// validation.
        /// </summary>
        protected virtual void NachAnwendungVonRohrFiltern(IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, Teilstrecke[][] teilstreckenFolgen, bool exklusivNachFließgeschwindigkeit, Medium? fließwegMedium, IRohrFilterArgs args)
        {
        }
    }
}
