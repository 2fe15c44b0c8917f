/*
 * Finds chains of adapter fittings that join two pipe connections, returned as a sequence of
 * oriented adapters with a cost, or as a result that carries an InvalidProductDataException
 * instead. ErmittleAdapterKombination first runs a direct search between the two connections. If
 * that finds nothing or hits the combination limit, it widens or narrows both sides toward a
 * common diameter with TryErmittleReduzierungen and then searches for a middle chain between the
 * two new ends. Each search filters the repository's adapters by diameter window, connection type
 * and resistance kind, then tries ordered selections of 1, 2, … adapters and keeps the cheapest
 * valid chain of the smallest count that works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Combinatorics.Collections;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Services.Properties;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    /// <summary>
    /// The service keeps per-call state in its fields (_startTime, _progressSection), so one
    /// instance should not run two searches at the same time.
    /// </summary>
    public class AdapterKombinierungsService
    {
        /// <summary>
        /// Supplies the adapter products for a set of Datanorm links through GetAdapters.
        /// </summary>
        private readonly ITechnischeDatenRepository _technischeDatenRepository;
        /// <summary>
        /// Decides whether two connections fit together; it is used for the early exit, for each
        /// link of a chain and for the final end check.
        /// </summary>
        private readonly IAnschlussKompatibilitätsService _anschlussKompatibilitätsService;
        /// <summary>
        /// Receives one progress event for each adapter count that
        /// GetKostenGünstigsteAdapterKombination tries.
        /// </summary>
        private readonly ProgressManager _progressManager;
        private DateTime? _startTime;
        private static readonly TimeSpan TimeOutBisProgress = new TimeSpan(0, 0, 0, 0, 750);
        private IDisposable _progressSection;

        /// <summary>
        /// Faktor, von Durchmesser des größeren Anschluss,
        /// der als maximaler Wert für die zwischen den beiden Anschlüssen benötigten Adaptern
        /// zwischen den beiden Anschlüssen zugelassen wird.
        /// Dieser wird in der TryCreateAdapterKombination-Methode benötigt.
        /// </summary>
        private const double FaktorFürMaximalenAdapterDurchmesser = 1.5;

        /// <summary>
        /// Maximale Anzahl an Adapterkombinationen, die bei der Suche geprüft werden.
        /// </summary>
        public long MaximalAdapterCombinations { get; set; } = 1000000;

        /// <summary>
        /// Vergleich 2 Produkte anhand von Anschluss1 und Anschluss 2
        /// </summary>
        private readonly Anschluss1Anschluss2EqualityComparer _anschluss1Anschluss2EqualityComparer = new Anschluss1Anschluss2EqualityComparer();

        public AdapterKombinierungsService(ITechnischeDatenRepository technischeDatenRepository, IAnschlussKompatibilitätsService anschlussKompatibilitätsService,
            ProgressManager progressManager)
        {
            _technischeDatenRepository = technischeDatenRepository;
            _anschlussKompatibilitätsService = anschlussKompatibilitätsService;
            _progressManager = progressManager;
        }

        /// <summary>
        /// Returns a combination with an empty adapter array when the connections already fit, a
        /// combination with OptimaleKombinationGefunden true from the direct search, one with it
        /// false from the two-sided reduction, or one whose Exception is set when nothing fits or
        /// the search is too large. The two exception types named here are always turned into a
        /// returned result and never thrown to the caller.
        /// </summary>
        public AdapterKombination ErmittleAdapterKombination(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2,
            IEnumerable<DatanormLink> availableAdapters, bool erlaubeNippNipp, bool erlaubeMuffMuff, bool erlaubeDnErweiterung, bool kraftschlüssig, 
            int? erweiterterDnBereich, int maximaleAdapteranzahl)
        {
            // wenn kompatibel, dann leere Kombination zurückgeben
            if (_anschlussKompatibilitätsService.IsCompatibleTo(anschluss1, anschluss2, erlaubeNippNipp, erlaubeMuffMuff, true))
                return new AdapterKombination {Adapters = new GerichteterAdapter[0]};
            // Any InvalidProductDataException raised in either stage ends up in the outer catch.
            // One raised during the direct stage skips the reduction stage entirely.
            try
            {
                // 0. prüfe ob die VerbindungsArt gleich ist (mit VA1 sind die beiden Formstücke bereits verbunden)
                // vorher können wir nur einen Adapter nutzen
                // => prüfe ob es einen Adapter ohne Reduzierung gibt.
                _startTime = DateTime.Now;
                AdapterKombination adapterKombination;
                try
                {
                    // With equal connection types only those two types may be used, up to the
                    // caller's adapter count. With different types, alternative and compatible
                    // types are allowed, but the count is capped at 4, because adding types makes
                    // the candidate set and the number of variations grow.
                    adapterKombination = anschluss1.VerbindungsArt == anschluss2.VerbindungsArt
                        ? TryCreateAdapterKombination(anschluss1, anschluss2, availableAdapters, erlaubeNippNipp, erlaubeMuffMuff, false, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, maximaleAdapteranzahl)
                        : TryCreateAdapterKombination(anschluss1, anschluss2, availableAdapters, erlaubeNippNipp, erlaubeMuffMuff, true, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, Math.Min(maximaleAdapteranzahl, 4));
                    // A null result means no chain of up to the allowed count exists, so control
                    // falls through to the reduction stage.
                    if (adapterKombination != null)
                    {
                        adapterKombination.OptimaleKombinationGefunden = true;
                        return adapterKombination;
                    }
                }
                catch (ToManyAdapterCombinationsException)
                {
                }

                // dann ist 1 Adapter nicht ausreichend.
                // => es braucht Adapter mit Reduzierung
                // => ermittle Adapter mit geringerem Durchmesser der von dem geringeren Anschluss ausgehend beide DN's umschließt.
                // => kann der letzte Adapter noch angeschlossen werden?
                // => Ermittle Adapter
                _startTime = DateTime.Now;
                try
                {
                    // Here ToManyAdapterCombinationsException is not swallowed. Its message is
                    // carried into the returned result instead, so the caller learns why the
                    // search stopped.
                    adapterKombination = TrySucheAdapterKombinationMitBeidseitigerReduzierung(anschluss1, anschluss2, availableAdapters, erlaubeNippNipp, erlaubeMuffMuff, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, maximaleAdapteranzahl);
                    if (adapterKombination == null)
                        throw new InvalidProductDataException(DitaTextFactory.KeinePassendeAdapterKombinationGefunden(anschluss1.ToString(), anschluss2.ToString()).Text);
                    adapterKombination.OptimaleKombinationGefunden = false;
                    return adapterKombination;
                }
                catch (ToManyAdapterCombinationsException e)
                {
                    throw new InvalidProductDataException(e.Message);
                }
            }
            catch (InvalidProductDataException e)
            {
                return new AdapterKombination { Exception = e };
            }
        }

        /// <summary>
        /// Meets the two connections at their geometric mean diameter. The smaller side is widened
        /// and the larger side is narrowed, each along same-type adapters, and then a middle chain
        /// is searched between the two new ends. The result is built from the smaller connection
        /// toward the larger one.
        /// </summary>
        private AdapterKombination TrySucheAdapterKombinationMitBeidseitigerReduzierung(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, IEnumerable<DatanormLink> availableAdapters, bool erlaubeNippNipp,
                    bool erlaubeMuffMuff, bool erlaubeDnErweiterung, bool kraftschlüssig, int? erweiterterDnBereich, int maximaleAdapteranzahl)
        {
            // True when anschluss1 has the larger diameter. When the diameters are equal it is
            // false, so anschluss1 counts as the smallest.
            var aistKleiner = anschluss1.MinimalerVerbindungsdurchmesserInMillimeter > anschluss2.MinimalerVerbindungsdurchmesserInMillimeter;
            var kleinsterAnschluss = aistKleiner ? anschluss2 : anschluss1;
            var größsterAnschluss = aistKleiner ? anschluss1 : anschluss2;

            //setze größster Anschluss auf kleinsten Anschluss um danach zu prüfen ob sich das vergrößert hat.
            var vonAnschluss = kleinsterAnschluss;
            var zuAnschluss = größsterAnschluss;

            // The value is always at least 1. Example: 25 mm and 100 mm give 4, and sqrt(4) = 2,
            // so the small side aims at 25·2 = 50 mm and the large side at 100/2 = 50 mm.
            var verhältnis = größsterAnschluss.MinimalerVerbindungsdurchmesserInMillimeter / kleinsterAnschluss.MinimalerVerbindungsdurchmesserInMillimeter;
            GerichteterAdapter[] reduzierungenKleinster = null;
            GerichteterAdapter[] reduzierungenGrößter = null;

            // minimal 1% Unterschied den Kleinsten Anschluss hochsetzen
            if (verhältnis > 1.01)
            {
                // TryErmittleReduzierungen returns null when no same-type adapter lies in the
                // window, in which case the small side keeps its original end.
                var reduzierungSchritte1 = TryErmittleReduzierungen(kleinsterAnschluss, availableAdapters, kleinsterAnschluss.MinimalerVerbindungsdurchmesserInMillimeter * Math.Sqrt(verhältnis), erlaubeNippNipp, erlaubeMuffMuff, erweiterterDnBereich);
                if (reduzierungSchritte1 != null)
                {
                    var adapter1 = reduzierungSchritte1.Adapters.ToArray();
                    var adapterKleinsterDurchmesser = adapter1.First().Adapter.KleinsterAnschluss;
                    var adapterGrößterDurchmesser = adapter1.Last().Adapter.GrößsterAnschluss;
                    // The chain is used only if it really ends on a larger diameter than it starts
                    // from. Only then does its far end, the last adapter's GrößsterAnschluss,
                    // become the new start of the middle search.
                    if (adapterGrößterDurchmesser.MinimalerVerbindungsdurchmesserInMillimeter > adapterKleinsterDurchmesser.MinimalerVerbindungsdurchmesserInMillimeter)
                    {
                        reduzierungenKleinster = adapter1;
                        vonAnschluss = adapterGrößterDurchmesser;
                    }
                }

                // minimal 1% Unterschied den Größsten Anschluss verkleinern
                var reduzierungSchritte2 = TryErmittleReduzierungen(größsterAnschluss, availableAdapters, größsterAnschluss.MinimalerVerbindungsdurchmesserInMillimeter / Math.Sqrt(verhältnis), erlaubeNippNipp, erlaubeMuffMuff, erweiterterDnBereich);
                if (reduzierungSchritte2 != null)
                {
                    // Drehe is called before the adapters are read, so First and Last below refer
                    // to the turned order, and the comparison accepts the chain only when the last
                    // adapter's GrößsterAnschluss exceeds the first adapter's KleinsterAnschluss.
                    reduzierungSchritte2.Drehe();
                    var adapter1Grösster = reduzierungSchritte2.Adapters.ToArray();
                    var adapterGrößterDurchmesser = adapter1Grösster.First().Adapter.KleinsterAnschluss;
                    var adapterKleinsterDurchmesser = adapter1Grösster.Last().Adapter.GrößsterAnschluss;
                    if (adapterKleinsterDurchmesser.MinimalerVerbindungsdurchmesserInMillimeter > adapterGrößterDurchmesser.MinimalerVerbindungsdurchmesserInMillimeter)
                    {
                        reduzierungenGrößter = adapter1Grösster;
                        // The first adapter's KleinsterAnschluss becomes the end that the middle
                        // chain must reach.
                        zuAnschluss = adapterGrößterDurchmesser;
                    }
                }
            }

            // es sind 2 Adapter notwendig aber wenn größter < kleinster reicht 1 Adapter
            if (_anschlussKompatibilitätsService.IsCompatibleTo(vonAnschluss, zuAnschluss, erlaubeNippNipp, erlaubeMuffMuff, true))
            {
                var adapterKombination = new AdapterKombination { Adapters = new GerichteterAdapter[0] };
                adapterKombination.ErgänzeReduzierungen(reduzierungenKleinster, reduzierungenGrößter);
                // The chain was built starting at the smaller connection, so it is turned when
                // anschluss1 was the larger one.
                if (aistKleiner)
                    adapterKombination.Drehe();
                return adapterKombination;
            }

            // es sind 2 Adapter notwendig aber wenn größter >= kleinster
            AdapterKombination adapterKombination2;

            // 4. ermittle Formstücke die Anschlüsse umschließen
            adapterKombination2 = TryCreateAdapterKombination(vonAnschluss, zuAnschluss, availableAdapters, erlaubeNippNipp,
                       erlaubeMuffMuff, false, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, maximaleAdapteranzahl) ??
                   TryCreateAdapterKombination(vonAnschluss, zuAnschluss, availableAdapters, erlaubeNippNipp,
                       erlaubeMuffMuff, true, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, maximaleAdapteranzahl);
            if (adapterKombination2 == null)
                return null;
            // Same assembly as above: the reductions are appended around the middle chain, and the
            // whole result is turned when anschluss1 was the larger one.
            adapterKombination2.ErgänzeReduzierungen(reduzierungenKleinster, reduzierungenGrößter);
            if (aistKleiner)
            {
                adapterKombination2.Drehe();
            }
            return adapterKombination2;
        }

        /// <summary>
        /// Searches for a single adapter that joins the connection to itself, using only products
        /// of kind kl. Nipple-nipple and socket-socket joints are not allowed, but alternative
        /// types are. A null search result is turned into a result with Exception set.
        /// </summary>
        public AdapterKombination ErmittleRohrKupplung(IGeometrieAnschlussDaten rohrAnschluss, IEnumerable<DatanormLink> availableAdapters,
            bool kraftschlüssig)
        {
            var adapterKombination = TryCreateAdapterKombination(rohrAnschluss, rohrAnschluss, availableAdapters, false, false, true,
                false, kraftschlüssig, null, 1, EinzelwiderstandsKurzzeichen.kl);

            if (adapterKombination == null)
                adapterKombination = new AdapterKombination { Exception = new InvalidProductDataException(DitaTextFactory.KeinePassendeKupplungGefunden(rohrAnschluss.ToString()).Text) };
            else
                adapterKombination.OptimaleKombinationGefunden = true;
            return adapterKombination;
        }

        /// <summary>
        /// Sucht nach einer Adapterkombination aus mehreren Adaptern, die die vom Benutzer geforderten Anschlüsse mit den Adaptern anschließt.
        /// Erlaubt den Wechsel auf eine ausweich Verbindungsart.
        /// </summary>
        private AdapterKombination TryCreateAdapterKombination(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, IEnumerable<DatanormLink> availableAdapters,
            bool erlaubeNippNipp, bool erlaubeMuffMuff, bool erlaubeAusweichVerbindungsArt, bool erlaubeDnErweiterung, bool kraftschlüssig,
            int? erweiterterDnBereich, int maximaleAdapteranzahl)
        {
            // Restricts the candidates to products of kinds ku and kl.
            return TryCreateAdapterKombination(anschluss1, anschluss2, availableAdapters, erlaubeNippNipp,
                erlaubeMuffMuff, erlaubeAusweichVerbindungsArt, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, maximaleAdapteranzahl,
                EinzelwiderstandsKurzzeichen.ku, EinzelwiderstandsKurzzeichen.kl);
        }

        /// <summary>
        /// Sucht nach einer Adapterkombination aus mehreren Adaptern, die die vom Benutzer geforderten Anschlüsse mit den Adaptern anschließt.
        /// </summary>
        private AdapterKombination TryCreateAdapterKombination(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, IEnumerable<DatanormLink> availableAdapters,
            bool erlaubeNippNipp, bool erlaubeMuffMuff, bool erlaubeAusweichVerbindungsArt, bool erlaubeDnErweiterung, bool kraftschlüssig, 
            int? erweiterterDnBereich, int maximaleAdapteranzahl, params EinzelwiderstandsKurzzeichen[] einzelwiderstandsKurzzeichen)
        {
            // Returns null when no chain of 1 to maximaleAdapteranzahl adapters exists, including
            // when maximaleAdapteranzahl is 0 or negative, because then the loop does not run.
            // ToManyAdapterCombinationsException passes through to the caller.
            try
            {
                var anschlussA = anschluss1;
                var anschlussB = anschluss2;
                // Diameter window for candidate adapters. Example: connections of 50 and 80 mm
                // with DN extension allowed give a maximum of 1.5·80 = 120. An
                // erweiterterDnBereich of 40 lowers the minimum to 40; a value of 150 would raise
                // the maximum to 150 instead.
                var minimalerDurchmesser = Math.Min(anschlussA.MinimalerVerbindungsdurchmesserInMillimeter, anschlussB.MinimalerVerbindungsdurchmesserInMillimeter);
                if (erweiterterDnBereich != null)
                    minimalerDurchmesser = Math.Min(minimalerDurchmesser, erweiterterDnBereich.Value);
                var faktor = erlaubeDnErweiterung ? FaktorFürMaximalenAdapterDurchmesser : 1;
                var maximalerDurchmesser = faktor * Math.Max(anschlussA.MinimalerVerbindungsdurchmesserInMillimeter, anschlussB.MinimalerVerbindungsdurchmesserInMillimeter);
                if (erweiterterDnBereich != null)
                    maximalerDurchmesser = Math.Max(maximalerDurchmesser, erweiterterDnBereich.Value);

                IEnumerable<string> alleVerbindungsArten;
                if (!erlaubeAusweichVerbindungsArt)
                    alleVerbindungsArten = new[] { anschluss1.VerbindungsArt, anschluss2.VerbindungsArt };
                else
                    alleVerbindungsArten = new[] { anschluss1.VerbindungsArt, anschluss2.VerbindungsArt }
                        .Concat(GeometrieAnschlussDatenAdapterBase.AlternativeVerbindungsarten);
                // Distinct removes the duplicate when both connections share a type, which keeps
                // the set small.
                var verbindungsArten = alleVerbindungsArten.Distinct().ToArray();
                if (erlaubeAusweichVerbindungsArt)
                {
                    verbindungsArten = verbindungsArten.Concat(_anschlussKompatibilitätsService.GetKompatibleVerbindungsArten(anschluss1)).Distinct().ToArray();
                    verbindungsArten = verbindungsArten.Concat(_anschlussKompatibilitätsService.GetKompatibleVerbindungsArten(anschluss2)).Distinct().ToArray();
                }

                // A candidate needs both ends inside the window and both ends of an allowed type.
                // The force-locking requirement applies only to kl products: ku products pass it
                // regardless, and when kraftschlüssig is false every product passes. Distinct then
                // keeps one adapter per equal pair of connections, so identical pairs do not
                // multiply the variations.
                var möglicheFormstücke = GetAdapters(_technischeDatenRepository, availableAdapters, einzelwiderstandsKurzzeichen)
                                            .Where(formstück =>
                                                    formstück.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter >= minimalerDurchmesser
                                                    && formstück.Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter >= minimalerDurchmesser
                                                    && formstück.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter <= maximalerDurchmesser
                                                    && formstück.Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter <= maximalerDurchmesser
                                                    && HatPassendeVerbindungsArten(formstück, verbindungsArten)
                                                    && (formstück.EinzelwiderstandsKurzzeichen != EinzelwiderstandsKurzzeichen.kl || !kraftschlüssig || formstück.Kraftschlüssig)
                                            ).Distinct(_anschluss1Anschluss2EqualityComparer)
                                            .ToArray();
                AdapterKombination result = null;
                // Counts grow one at a time, and the loop stops at the first count that yields any
                // chain. Fewer adapters therefore win over a cheaper chain with more adapters;
                // cost is only compared within one count.
                for (var i = 1; i <= maximaleAdapteranzahl; i++)
                {
                    // The same adapter may appear more than once, and the last free end is checked
                    // with form checking on.
                    result = GetKostenGünstigsteAdapterKombination(möglicheFormstücke, i, anschluss1, anschluss2, erlaubeNippNipp, erlaubeMuffMuff, true, true);
                    if (result != null)
                        break;
                }
                return result;
            }
            finally
            {
                // Runs whether the search returns normally or throws, and clears the field so that
                // a later call does not dispose it again.
                _progressSection?.Dispose();
                _progressSection = null;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can supply a different candidate source. Only products whose
        /// resistance kind is one of the given kinds are returned; with no kinds given, nothing is
        /// returned.
        /// </summary>
        public virtual IEnumerable<IAdapter> GetAdapters(ITechnischeDatenRepository repository, IEnumerable<DatanormLink> datanormLinks, params EinzelwiderstandsKurzzeichen[] einzelwiderstandsKurzzeichen)
        {
            return repository.GetProdukte<IAdapter>(datanormLinks).Where(a => einzelwiderstandsKurzzeichen.Contains(
                a.EinzelwiderstandsKurzzeichen));
        }

        /// <summary>
        /// Builds a chain of same-type adapters that leads from the connection toward
        /// zuDurchmesser, targeting the end of the adapter that reaches furthest within the window.
        /// Returns null when no candidate exists or when no chain of up to 6 distinct adapters
        /// reaches that end.
        /// </summary>
        public AdapterKombination TryErmittleReduzierungen(IGeometrieAnschlussDaten anschluss, IEnumerable<DatanormLink> availableAdapters,
            double zuDurchmesser, bool erlaubeNippNipp, bool erlaubeMuffMuff, int? erweiterterDnBereich)
        {
            try
            {
                var anschlussA = anschluss;
                // The window spans the connection's diameter and the target in either order, so
                // the method works both for widening and for narrowing.
                var minimalerDurchmesser = Math.Min(anschlussA.MinimalerVerbindungsdurchmesserInMillimeter, zuDurchmesser);
                if (erweiterterDnBereich != null)
                    minimalerDurchmesser = Math.Min(minimalerDurchmesser, erweiterterDnBereich.Value);
                var maximalerDurchmesser = Math.Max(anschlussA.MinimalerVerbindungsdurchmesserInMillimeter, zuDurchmesser);
                if (erweiterterDnBereich != null)
                    maximalerDurchmesser = Math.Max(maximalerDurchmesser, erweiterterDnBereich.Value);
                // Formstücke des Kundenlastenheft sortieren nach
                var reduzierung = anschluss.MinimalerVerbindungsdurchmesserInMillimeter < zuDurchmesser;

                // benötigte Adapter sortieren nach DN des größeren Anschlusses
                // die Elemente in der Liste haben von links nach rechts aufsteigende oder absteigende Durchmesser
                var möglicheFormstücke = GetAdapters(_technischeDatenRepository, availableAdapters, EinzelwiderstandsKurzzeichen.ku, EinzelwiderstandsKurzzeichen.kl).Where(n =>
                            n.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter >= minimalerDurchmesser
                            && n.Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter >= minimalerDurchmesser
                            && n.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter <= maximalerDurchmesser
                            && n.Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter <= maximalerDurchmesser
                            && n.Anschluss1.VerbindungsArt == anschluss.VerbindungsArt
                            && n.Anschluss2.VerbindungsArt == anschluss.VerbindungsArt)
                    .OrderBy(n => Math.Max(
                        n.Anschluss1.MinimalerVerbindungsdurchmesserInMillimeter,
                        n.Anschluss2.MinimalerVerbindungsdurchmesserInMillimeter)).Distinct(_anschluss1Anschluss2EqualityComparer).ToArray();
                if (!möglicheFormstücke.Any())
                    return null;
                // Adapter mit größtem bzw kleinsten anschluss einer Reduzierung verwenden.
                var letzterFormstück = reduzierung ? möglicheFormstücke.LastOrDefault() : möglicheFormstücke.FirstOrDefault();
                var anschlussAm = reduzierung ? letzterFormstück.GrößsterAnschluss : letzterFormstück.KleinsterAnschluss;

                AdapterKombination result = null;

                // At most 6 adapters, each used at most once. The end form of the final connection
                // is not checked, because the target is an adapter end rather than a real
                // connection.
                for (var i = 1; i <= 6; i++)
                {
                    result = GetKostenGünstigsteAdapterKombination(möglicheFormstücke, i, anschluss, anschlussAm, erlaubeNippNipp, erlaubeMuffMuff, false, false);
                    if (result != null)
                        break;
                }
                return result;
            }
            finally
            {
                _progressSection?.Dispose();
                _progressSection = null;
            }
        }

        /// <summary>
        /// True only when both ends of the part have a type contained in verbindungsArten; with an
        /// empty array it is always false.
        /// </summary>
        private bool HatPassendeVerbindungsArten(IBauteilMitZweiAnschlüssen abmessungsbezogeneFormstückdaten, params string[] verbindungsArten)
        {
            return verbindungsArten.Contains(abmessungsbezogeneFormstückdaten.Anschluss1.VerbindungsArt)
                   && verbindungsArten.Contains(abmessungsbezogeneFormstückdaten.Anschluss2.VerbindungsArt);
        }

        /// <summary>
        /// Ermittelt die Kostengünstigste Adapterkombination aus der Liste der gegebenen Adapter die die übergebenen Anschlüsse verbinden.
        /// </summary>
        private AdapterKombination GetKostenGünstigsteAdapterKombination(IAdapter[] möglicheFormstücke,
            int adapterAnzahl, IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, bool erlaubeNippNipp, bool erlaubeMuffMuff,
            bool gleichenAdapterMehrfachZulassen, bool prüfeAnschlussFormDesLetztenAnschlusses)
        {
            // Returns null for an empty candidate list before any variations are built or any
            // progress event is published.
            if (!möglicheFormstücke.Any())
                return null;

            // 3. ermittle Kombination
            Variations<IAdapter> variations =
                new Variations<IAdapter>(möglicheFormstücke, adapterAnzahl,
                gleichenAdapterMehrfachZulassen ? GenerateOption.WithRepetition
                                                : GenerateOption.WithoutRepetition);
            // Example: 20 candidates with repetition give 20^4 = 160,000 variations for 4
            // adapters, which is allowed, but 20^5 = 3,200,000 for 5, which exceeds the default
            // limit of 1,000,000 and throws before any chain is checked.
            if (variations.Count > MaximalAdapterCombinations)
                throw new ToManyAdapterCombinationsException(DitaTextFactory.SucheAdapterkombinationTimeout().Text);
            var möglicheKombinationen = new List<AdapterKombination>();
            _progressManager.PublishProgress(new ProgressEvent(Resources.AdapterKombinierungsService_Adapter_ermitteln));
            // Every variation is checked in full; there is no early exit, because a later one may
            // be cheaper.
            foreach (IReadOnlyList<IAdapter> adapters in variations)
            {
                var result = TryCreateAdapterKombination(anschluss1, anschluss2, erlaubeNippNipp, erlaubeMuffMuff,
                    adapters.ToArray(), prüfeAnschlussFormDesLetztenAnschlusses);
                if (result != null)
                {
                    möglicheKombinationen.Add(result);
                }
            }
            // OrderBy is stable, so on equal cost the first variation enumerated wins; with no
            // valid chain the result is null.
            return möglicheKombinationen.OrderBy(ak => ak.Kosten).FirstOrDefault();
        }

        /// <summary>
        /// Walks the adapters in the given order and attaches each one to the previous free end at
        /// whichever of its connections fits. It records which adapters are entered through
        /// Anschluss2, so they count as turned, and collects one transition and one adapter entry
        /// per step for the cost. Returns null at the first adapter that does not fit.
        /// </summary>
        private AdapterKombination TryCreateAdapterKombination(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2,
            bool erlaubeNippNipp, bool erlaubeMuffMuff, IAdapter[] adapters, bool prüfeAnschlussFormDesLetztenAnschlusses)
        {
            // genutzte Verbindungen bzw. Formstücke sammeln für Kostenberechnung
            var berechnungsParameter = new KostenBerechnungsParameter();
            // adapters must not be empty, because First throws on an empty array. The variations
            // always hold at least one adapter.
            var erstesFormstück = adapters.First();
            var gedrehteAdapter = new List<int>();
            var anschlussAmLetztenFormstück = TryGetPassendenAnschluss(erstesFormstück, anschluss1, erlaubeNippNipp, erlaubeMuffMuff);
            if (anschlussAmLetztenFormstück == null) return null;
            // Index 0 is marked as turned when the chain enters the first adapter through its
            // Anschluss2.
            if (erstesFormstück.Anschluss2 == anschlussAmLetztenFormstück)
                gedrehteAdapter.Add(0);

            var vonAnschluss = anschluss1;
            // The adapter's other connection becomes the free end that the next adapter must fit.
            var zuAnschluss = GetOtherAnschluss(erstesFormstück, anschlussAmLetztenFormstück);

            berechnungsParameter.AddParameterFürÜbergang(vonAnschluss, anschlussAmLetztenFormstück);
            berechnungsParameter.AddParameterFürAdapter(anschlussAmLetztenFormstück, zuAnschluss, erstesFormstück.Kraftschlüssig);

            for (var i = 1; i < adapters.Length; i++)
            {
                // den nächsten anschluss ermitteln der an den letzten passt.
                var nächsterAdapter = adapters[i];
                anschlussAmLetztenFormstück = TryGetPassendenAnschluss(nächsterAdapter, zuAnschluss, erlaubeNippNipp, erlaubeMuffMuff);
                if (anschlussAmLetztenFormstück == null)
                    return null;
                if (nächsterAdapter.Anschluss2 == anschlussAmLetztenFormstück)
                    gedrehteAdapter.Add(i);
                vonAnschluss = zuAnschluss;
                zuAnschluss = GetOtherAnschluss(nächsterAdapter, anschlussAmLetztenFormstück);
                berechnungsParameter.AddParameterFürÜbergang(vonAnschluss, anschlussAmLetztenFormstück);
                berechnungsParameter.AddParameterFürAdapter(anschlussAmLetztenFormstück, zuAnschluss, nächsterAdapter.Kraftschlüssig);
            }

            // letzen Anschluss prüfen ob er zu anschluss2 passt
            vonAnschluss = zuAnschluss;
            zuAnschluss = anschluss2;
            if (!_anschlussKompatibilitätsService.IsCompatibleTo(zuAnschluss, vonAnschluss, erlaubeNippNipp, erlaubeMuffMuff, prüfeAnschlussFormDesLetztenAnschlusses))
                return null;
            // This last transition completes the cost parameters: one per adapter, plus one
            // transition before each adapter and one after the last.
            berechnungsParameter.AddParameterFürÜbergang(vonAnschluss, zuAnschluss);

            return new AdapterKombination
            {
                Adapters = adapters.Select((adapter, index) => new GerichteterAdapter(adapter, gedrehteAdapter.Contains(index))).ToArray(),
                Kosten = berechnungsParameter.BerechneKosten(),
                HatNennweitenVerjüngung = berechnungsParameter.AnzahlÄnderungDurchmesserAnsteigendOderAbfallend > 0
            };
        }

        /// <summary>
        /// Prefers Anschluss1, so an adapter that fits at either end is used unturned. Returns null
        /// when neither end fits, which makes the caller drop the chain.
        /// </summary>
        private IGeometrieAnschlussDaten TryGetPassendenAnschluss(IAdapter adapter, IGeometrieAnschlussDaten anschluss, bool erlaubeNippNipp, bool erlaubeMuffMuff)
        {
            if (!_anschlussKompatibilitätsService.IsCompatibleTo(anschluss, adapter.Anschluss1, erlaubeNippNipp, erlaubeMuffMuff, true))
            {
                if (!_anschlussKompatibilitätsService.IsCompatibleTo(anschluss, adapter.Anschluss2, erlaubeNippNipp, erlaubeMuffMuff, true))
                {
                    return null;
                }
                return adapter.Anschluss2;
            }
            return adapter.Anschluss1;

        }

        /// <summary>
        /// Compares with ==, so the argument should be one of the adapter's own connection objects,
        /// as TryGetPassendenAnschluss returns. Returns null when it is neither of them.
        /// </summary>
        private IGeometrieAnschlussDaten GetOtherAnschluss(IAdapter adapter, IGeometrieAnschlussDaten anschluss)
        {
            if (anschluss == adapter.Anschluss1)
                return adapter.Anschluss2;
            if (anschluss == adapter.Anschluss2)
                return adapter.Anschluss1;
            return null;
        }
    }
}
