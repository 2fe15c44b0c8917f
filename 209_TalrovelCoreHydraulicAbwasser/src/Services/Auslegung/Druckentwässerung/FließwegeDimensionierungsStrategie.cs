/*
 * Sizes the pipes of a pressure drainage network by backtracking over partial-solution nodes, and
 * then searches for the best complete sizing by repeatedly tightening or relaxing the allowed
 * pressure undershoot. InitialisiereBerechnung must run first: it resets the flow paths and
 * segments, assigns the first available pipe everywhere to derive each segment's maximum pressure
 * loss, and applies the dimensionability rule. The backtracking engine then calls GetRoot,
 * ErweitereTeilLösung, WähleNächsteOptionFürTeilLösung, IstGültigeTeilLösung and
 * IstOptimaleLösung. Each of these except GetRoot and IstOptimaleLösung is wrapped so that a
 * DimensionierungsException marks the offending flow path as not dimensionable and retries. Every
 * complete solution is stored, and IstOptimaleLösung walks through a table of hPa test values to
 * decide where to backtrack next. BewerteSuchErgebnis finally writes the best stored solution back
 * onto the segments and reports deviations as warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Collections;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Constraints;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Backtracking;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung
{
    internal class FließwegeDimensionierungsStrategie : IBacktrackingStrategie<ITeilLösungsKnoten>
    {
        #region Felder
        /// <summary>
        /// Undershoot tolerance used for the very first search; the value sweep starts only after
        /// the first complete solution has been found with it.
        /// </summary>
        private static readonly DruckVerlust StartMaxDruckUnterschreitung =
            DimensionierungsParameter.MaxDruckUnterschreitungIntern;

        /// <summary>
        /// Test values in hPa, negated before use. A value of -20 becomes an allowed undershoot of
        /// 20 hPa. StartWertFürDruckUnterschreitung must occur in this table, otherwise IndexOf
        /// yields -1 and the first sweep step is skipped.
        /// </summary>
        private static readonly int[] StaticPrüfWerte1 = {
            -150, -100, -80, -60,
            -50, -40, -35, -30, -27, -24, -22, -20, -18, -16, -14, -12, -10, -8, -6, -4, -2,
            0
        };

        /// <summary>
        /// Positive extension of the test values. It is only appended when the best solution's
        /// spread is large, and only values up to the permitted overshoot are kept.
        /// </summary>
        private static readonly int[] StaticPrüfWerte2 = {
            5, 10, 25, 50, 125, 250, 500,
        };

        /// <summary>
        /// Ordered so that LastOrDefault yields the flow path handled most recently, which names
        /// the location in the abort message.
        /// </summary>
        private readonly OrderedHashSet<IDruckentwässerungsFließweg> _bereitsAusgelegteFließwege =
            new OrderedHashSet<IDruckentwässerungsFließweg>();

        private readonly OrderedHashSet<DruckentwässerungsTeilstrecke> _bereitsAusgelegteTeilstrecken =
            new OrderedHashSet<DruckentwässerungsTeilstrecke>();

        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;
        private readonly AbwasserDimensionierungsConstraint[] _constraints;
        private readonly DimensionierbareFließwegeErmittlungsRegel _dimensionierbareFließwegeErmittlungsRegel;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        private readonly ProgressEvent _progressEvent = new ProgressEvent();

        /// <summary>
        /// Every complete solution found, including repeats of an identical sizing; its count
        /// drives the running number and the progress text.
        /// </summary>
        private readonly List<VollständigeLösung> _lösungen = new List<VollständigeLösung>();
        /// <summary>
        /// Solutions allowed before the search jumps back to the very first segment: 1 during the
        /// sweep, AnzahlBacktrackingSchritteNachdemBesterWertGefunden in the final round.
        /// </summary>
        private int _maxAnzahlLösungenAktuellesIntervall = 1;
        private readonly int AnzahlBacktrackingSchritteNachdemBesterWertGefunden = 5;

        /// <summary>
        /// The flow paths in processing order; the first entry is the target of every full restart.
        /// </summary>
        private DimensionierungsFließweg[] _dimensionierungsFließwegCollection;

        private DimensionierungsParameter _dimensionierungsParameter;
        /// <summary>
        /// Kept so that, when no solution at all was found, BewerteSuchErgebnis can still name the
        /// last location that failed.
        /// </summary>
        private DimensionierungsException _letzteZuGeringerDruckException;
        private int _anzahlLösungenAktuellesIntervall;
        private RohrOptions _rohrOptions;
        private readonly int StartWertFürDruckUnterschreitung = -20;

        /// <summary>
        /// Either StaticPrüfWerte1 itself or a new concatenated array; the ReferenceEquals check in
        /// IstOptimaleLösung relies on this to tell whether the positive values were already added.
        /// </summary>
        private int[] _dynamicPrüfWerte;
        /// <summary>
        /// Index of the current test value; -1 marks the final round, in which the tolerance of the
        /// best solution is kept.
        /// </summary>
        private int _prüfWerteIndex;
        /// <summary>
        /// Lower and upper bounds of the index range already tested; the sweep grows this range by
        /// one step at either end.
        /// </summary>
        private int _minPrüfIndex;
        private int _maxPrüfIndex;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Fetched from the factory on every access, so each write goes to whatever logger the
        /// factory currently returns.
        /// </summary>
        private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();
        #endregion

        public FließwegeDimensionierungsStrategie(AbwasserDimensionierungsConstraint[] constraints, ProgressManager progressManager,
            DimensionierbareFließwegeErmittlungsRegel dimensionierbareFließwegeErmittlungsRegel,
            IMessageCollection messageCollection, IAuslegungsLoggerFactory auslegungsLoggerFactory)
        {
            _constraints = constraints;
            _dimensionierbareFließwegeErmittlungsRegel = dimensionierbareFließwegeErmittlungsRegel;
            _messageCollection = messageCollection;
            _auslegungsLoggerFactory = auslegungsLoggerFactory;
            _progressManager = progressManager;
        }

        #region Implementierung von IBacktrackingStrategie Interface
        public void InitialisiereBerechnung(IEnumerable<DimensionierungsFließweg> dimensionierungsFließwege,
            DimensionierungsParameter dimensionierungsParameter, RohrOptions rohrOptions)
        {
            // Clears backtrack reasons that are held statically on TeilLösungsKnoten and would
            // otherwise carry over from an earlier calculation.
            TeilLösungsKnoten.ClearAllBacktrackReasons();
            _rohrOptions = rohrOptions;
            _dimensionierungsParameter = dimensionierungsParameter;
            // Starts with the internal maximum tolerance so that the first search accepts as many
            // sizings as possible.
            _dimensionierungsParameter.MaxDruckUnterschreitungAktuell = StartMaxDruckUnterschreitung;
            InitOptimierungsVariable();
            // Avoids a second enumeration when an array is passed; the same array instance is kept
            // as _dimensionierungsFließwegCollection.
            var fließwegeArray = dimensionierungsFließwege as DimensionierungsFließweg[] ??
                                 dimensionierungsFließwege.ToArray();
            InitUngünstigeFließwege(fließwegeArray);

            _bereitsAusgelegteFließwege.Clear();
            _bereitsAusgelegteTeilstrecken.Clear();
            _letzteZuGeringerDruckException = null;
            _dimensionierungsFließwegCollection = fließwegeArray;
            var teilstrecken =
                fließwegeArray.SelectMany(fw => fw.Teilstrecken).Distinct()
                    .ToArray(); // die Auflistung fließwegeArray darf verändert werden (neue Alternativen einfügen) - daher zur Sicherheit eine neue Iterierbare erzeugen
            _progressManager.InitializeProgressEventDimensionierung(_progressEvent, Resources.FließwegeDimensionierungsStrategie_Nennweiten_ermitteln);

            // Has to run before the dimensionability rule, because the rule reads the maximum
            // pressure losses set here.
            BerechneMaximaleTeilstreckenDruckverluste(_dimensionierungsFließwegCollection, rohrOptions);

            // Clears the selection left behind by the first-pipe pass, and the call after the rule
            // clears whatever the rule changed, so the search starts from fresh selections without
            // backtrack reasons.
            ResetTeilstrecken(teilstrecken);
            _dimensionierbareFließwegeErmittlungsRegel.Execute(fließwegeArray, _dimensionierungsParameter.MaxDruckUnterschreitungAktuell,
                dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
            ResetTeilstrecken(teilstrecken);
        }

        private void InitUngünstigeFließwege(DimensionierungsFließweg[] dimensionierungsFließwege)
        {
            // Clears the flags first, because the flow paths may keep them from an earlier
            // calculation.
            foreach (var dimensionierungsFließweg in dimensionierungsFließwege)
                dimensionierungsFließweg.IstUngünstigerFließweg = false;

            // Integer division marks the first third in order, e.g. 10 flow paths give 3 and 2
            // flow paths give none.
            var anzahlUngünstigsterFließwege = dimensionierungsFließwege.Length / 3;
            foreach (var dimensionierungsFließweg in dimensionierungsFließwege.Take(anzahlUngünstigsterFließwege))
                    dimensionierungsFließweg.IstUngünstigerFließweg = true;
        }

        private void ResetTeilstrecken(IEnumerable<DimensionierungsTeilstrecke> teilstrecken)
        {
            foreach (var teilstrecke in teilstrecken)
            {
                teilstrecke.ResetAuswahl();
                teilstrecke.Teilstrecke.AuslegungsGründe.ClearBacktrackGründe();
            }
        }

        /// <summary>
        /// Looks up the flow path by reference; First throws if it is not part of the current
        /// collection.
        /// </summary>
        private void MarkiereFließwegAlsNichtDimensionierbar(IDruckentwässerungsFließweg fließweg)
        {
            var fwDimensionierungsInfo =
                _dimensionierungsFließwegCollection.First(d => ReferenceEquals(d.Fließweg, fließweg));
            DimensionierbareFließwegeErmittlungsRegel.MarkiereFließwegAlsNichtDimensionierbar(fwDimensionierungsInfo, _dimensionierungsParameter.RohrverjüngungInEinzelanschluss);
        }

        private void BerechneMaximaleTeilstreckenDruckverluste(DimensionierungsFließweg[] fließwege, RohrOptions rohrOptions)
        {
            var i = 0;
            // Segments shared by several flow paths are sized only once; the set is local, so each
            // call starts empty.
            var bereitsDimensionierteTeilstrecken = new HashSet<DimensionierungsTeilstrecke>();
            foreach (var fließweg in fließwege)
            {
                WähleMinimalGroßeRohre(fließweg, bereitsDimensionierteTeilstrecken,
                     rohrOptions);
                i++;
                // Progress text is refreshed only every 50 flow paths, e.g. after the 50th, 100th
                // and so on.
                if (i % 50 == 0)
                    _progressManager.UpdateDimensionierungsDescription(_progressEvent, 
                        Resources.FließwegeDimensionierungsStrategie_Maximalen_Druckverlust_ermitteln,
                        string.Format(Resources.DimensionierbareFließwegeErmittlungsRegel_Fließwege, i));
            }
            // Runs only after every segment has its first pipe, so the friction loss read from the
            // target data belongs to that pipe and serves as the segment's upper bound.
            foreach (var teilstrecke in fließwege.SelectMany(fw => fw.Teilstrecken).Distinct())
            {
                teilstrecke.MaximalerDruckverlust =
                    teilstrecke.Teilstrecke.AuslegungsFall.GetDruckentwässerungsSollDaten()
                        .DruckVerlustAusRohrreibung;
            }
        }

        private void WähleMinimalGroßeRohre(DimensionierungsFließweg fließweg,
            HashSet<DimensionierungsTeilstrecke> bereitsDimensionierteTeilstrecken,
            RohrOptions rohrOptions)
        {
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                if (bereitsDimensionierteTeilstrecken.Contains(teilstrecke)) continue;

                // Uses the first entry of VerfügbareRohre as the minimal pipe; First throws if a
                // segment offers no pipe.
                var minRohr = teilstrecke.VerfügbareRohre.First();
                teilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, minRohr);
                bereitsDimensionierteTeilstrecken.Add(teilstrecke);
            }
        }

        public ITeilLösungsKnoten GetRoot()
        {
            // Reaching this without InitialisiereBerechnung leaves _rohrOptions null, which is
            // reported as an ArgumentException.
            if (_rohrOptions == null) throw new ArgumentException("InitialisiereBerechnung muss aufgerufen werden");
            var teilLösungsKnoten = TeilLösungsKnoten.GetRoot(_rohrOptions, _dimensionierungsFließwegCollection);
            return teilLösungsKnoten;
        }

        public ITeilLösungsKnoten ErweitereTeilLösung(ITeilLösungsKnoten teilLösungsKnoten,
            out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            // Out parameters cannot be used inside a lambda, so the predicate is captured in a
            // local and copied out afterwards.
            Predicate<ITeilLösungsKnoten> backtrackPredicate = null;
            var newTeilLösungsKnoten = CatchZuGeringerDruckExceptions(() => ErmittleNeuenTeilLösungsKnoten(teilLösungsKnoten, out backtrackPredicate));
            backtrackBisTeilLösung = backtrackPredicate;
            return newTeilLösungsKnoten;
        }

        private ITeilLösungsKnoten ErmittleNeuenTeilLösungsKnoten(ITeilLösungsKnoten teilLösungsKnoten,
            out Predicate<ITeilLösungsKnoten> backtrackPredicate)
        {
            var nextTeilLösungsKnoten =
                teilLösungsKnoten.FindeErsteLösungFürNächsteOffeneTeilstrecke(out backtrackPredicate, _dimensionierungsParameter);
            // Records the flow path and segment just sized, so that a later abort message can
            // point to the last position reached.
            if (nextTeilLösungsKnoten != null)
            {
                var fließweg = nextTeilLösungsKnoten.AktuellerDimensionierungsFließweg?.Fließweg;
                if (fließweg != null)
                    _bereitsAusgelegteFließwege.Add(fließweg);

                var teilstrecke = nextTeilLösungsKnoten.AktuelleDimensionierungsTeilstrecke?.Teilstrecke;
                if (teilstrecke != null)
                    _bereitsAusgelegteTeilstrecken.Add(teilstrecke);
            }
            return nextTeilLösungsKnoten;
        }

        /// <summary>
        /// Runs the callback until it finishes without a DimensionierungsException. After each such
        /// exception the flow path is marked as not dimensionable, so the next attempt treats that
        /// path differently.
        /// </summary>
        private TReturnValue CatchZuGeringerDruckExceptions<TReturnValue>(Func<TReturnValue> callback)
        {
            TReturnValue result;
            while (true)
            {
                try
                {
                    result = callback();
                }
                catch (DimensionierungsException ex)
                {
                    string message =
                        $"Fließweg {ex.Fließweg} ist nicht dimensionierbar: {ex.Message}";
                    _bereitsAusgelegteFließwege.Add(ex.Fließweg);
                    // The cast assumes the failing segment is a pressure drainage segment.
                    _bereitsAusgelegteTeilstrecken.Add((DruckentwässerungsTeilstrecke)ex.Teilstrecke);
                    _letzteZuGeringerDruckException = ex;
                    MarkiereFließwegAlsNichtDimensionierbar(ex.Fließweg);
                    Logger.WriteLine(
                        message + " Zugewiesene Rohre: " +
                        string.Join("; ", ex.Fließweg.Teilstrecken.Select(ts =>
                            ts + " (DN " + ts.Rohr?.Nennweite + ")")));
                    continue;
                }
                catch (Exception ex)
                {
                    // Any other exception is turned into a user message carrying the last known
                    // position; the original exception is then rethrown unchanged.
                    var exception = ErzeugeDimensionierungsAbbruchException(ex);
                    _messageCollection.Add(exception, MessageLevel.Error);
                    Logger.WriteLine(exception.DitaText.Text);
                    throw;
                }
                break;
            }

            return result;
        }

        private TalrovelException ErzeugeDimensionierungsAbbruchException(Exception exception)
        {
            // A user cancellation or a missing exception adds no details to the message text.
            var exceptionPostfix =
                exception == null || exception is OperationCanceledByUserException
                    ? string.Empty
                    : " Details: " + exception.Message;
            var fließweg = _bereitsAusgelegteFließwege.LastOrDefault();
            var teilstrecke = _bereitsAusgelegteTeilstrecken.LastOrDefault();

            var lfdNummerTeilstrecke = string.Empty;
            if (fließweg != null && teilstrecke != null)
            {
                // Gives the 1-based position of the segment within its flow path, e.g. the third
                // segment yields "3"; the number stays empty if the segment does not belong to
                // that path.
                var tsIndex = fließweg.Teilstrecken.ToList().IndexOf(teilstrecke);
                if (tsIndex >= 0) lfdNummerTeilstrecke = (tsIndex + 1).ToString();
            }

            var name = string.Empty;

            // Before any segment has been recorded, only a general abort message can be built.
            if (teilstrecke == null || fließweg == null)
            {
                return new TalrovelException(
                    DitaText.Create_Deprecated("Vorgang abgebrochen", "MSG_AllgDimensionierungsAbbruch"));
            }

            // name stays empty and is passed as such; the text variant depends only on whether an
            // exception was given.
            var ditaText = exception != null
                ? DitaTextFactory.DimensionierungsAbbruchMitException(
                    lfdNummerTeilstrecke, name, fließweg?.ToString(), exceptionPostfix)
                : DitaTextFactory.DimensionierungsAbbruch(
                    lfdNummerTeilstrecke, name, fließweg?.ToString(), exceptionPostfix);

            return new InvalidFließwegUndTeilstreckeException(fließweg, teilstrecke, ditaText, null);
        }

        public bool WähleNächsteOptionFürTeilLösung(ITeilLösungsKnoten teilLösungsKnoten,
            out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            Predicate<ITeilLösungsKnoten> backtrackPredicate = null;
            // Same capture pattern as in ErweitereTeilLösung, because the out predicate cannot be
            // used inside the lambda.
            var result = CatchZuGeringerDruckExceptions(() => teilLösungsKnoten.WähleNächstesVerfügbaresRohr(out backtrackPredicate, _dimensionierungsParameter));
            backtrackBisTeilLösung = backtrackPredicate;
            return result;
        }

        public bool IstGültigeTeilLösung(ITeilLösungsKnoten teilLösungsKnoten,
            out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            backtrackBisTeilLösung = null;
            // The root has no sizing yet, so there is nothing to check.
            if (teilLösungsKnoten.IstRoot)
                return true;

            // Flow paths already marked as not dimensionable are accepted without checking
            // constraints, so the search can move past them.
            if (teilLösungsKnoten.AktuellerDimensionierungsFließweg.IstNichtDimensionierbar)
                return true;

            Predicate<ITeilLösungsKnoten> backtrackCallback = null;

            bool result = CatchZuGeringerDruckExceptions(() => { return SindAlleRandbedingungenErfüllt(teilLösungsKnoten, ref backtrackCallback); });
            if (result)
                return true;

            backtrackBisTeilLösung = backtrackCallback;
            return false;
        }

        private bool SindAlleRandbedingungenErfüllt(ITeilLösungsKnoten teilLösungsKnoten,
            ref Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            var backtrackCallback = backtrackBisTeilLösung;

            // Any stops at the first constraint that fails, so later constraints are not evaluated
            // and cannot change the backtrack callback; the callback is passed by ref through all
            // constraints evaluated up to that point.
            var result = !_constraints.Any(
                constraint =>
                    !constraint.WirdEingehalten(teilLösungsKnoten, _dimensionierungsParameter, ref backtrackCallback));
            backtrackBisTeilLösung = backtrackCallback;
            return result;
        }

        public void ResetTeilLösungsOptionen(ITeilLösungsKnoten teilLösungsKnoten)
        {
            teilLösungsKnoten.ResetAuswahl();
        }

        public void LoggeTeilLösung(ITeilLösungsKnoten teilLösungsKnoten)
        {
        }

        public bool IstVollständigeLösung(ITeilLösungsKnoten teilLösungsKnoten)
        {
            return teilLösungsKnoten.IstVollständigeLösung();
        }

        private void InitOptimierungsVariable()
        {
            _lösungen.Clear();
            _dynamicPrüfWerte = StaticPrüfWerte1;
        }

        /// <summary>
        /// Always returns false except in the final round, so the engine keeps searching. The out
        /// predicate decides whether the next try resumes nearby or restarts at the first segment.
        /// In between, the undershoot tolerance is moved through the test values and, if needed,
        /// the positive values are appended.
        /// </summary>
        public bool IstOptimaleLösung(ITeilLösungsKnoten teilLösungsKnoten,
            out Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung)
        {
            // Reasons collected while reaching this solution must not influence the next one.
            TeilLösungsKnoten.ClearAllBacktrackReasons();

            var erstesMal = !_lösungen.Any();
            // The running number counts repeated sizings too, because every solution is added
            // below.
            var neueLösung = new VollständigeLösung(_lösungen.Count + 1, _dimensionierungsFließwegCollection,
                _dimensionierungsParameter);
            // A repeated sizing is still stored; the only difference is that it is logged by
            // reference instead of in full.
            var gleicheLösung = TryGetLösung(neueLösung);
            if (gleicheLösung == null)
            {
                if (erstesMal)
                {
                    Logger.WriteLine(
                        $"MaxDruckUnterschreitung auf -{_dimensionierungsParameter.MaxDruckUnterschreitungAktuell.InHPa:F4} hPa initialisiert.");
                }

                _lösungen.Add(neueLösung);
                Logger.LoggeLösung(neueLösung, false);
            }
            else
            {
                Logger.WriteLine($"Lösung {gleicheLösung.LaufendeNummer} erneut gefunden.");
                _lösungen.Add(neueLösung);
            }

            _anzahlLösungenAktuellesIntervall++;

            // Within an interval that still allows more solutions, it backtracks only to the
            // nearest node that can take another pipe, so nearby variants are collected without a
            // restart.
            if (!erstesMal && (_anzahlLösungenAktuellesIntervall < _maxAnzahlLösungenAktuellesIntervall))
            {
                backtrackBisTeilLösung =
                    BacktrackMethoden.GetPredicateFürBacktrackBisNichtEinzelMitVerfügbaremRohr(teilLösungsKnoten,
                        _dimensionierungsFließwegCollection.First());
                _progressEvent.ProgressValue++;

                if (_progressEvent.IsCanceled)
                    throw new InvalidUserOperationException(false);
            }
            else
            {
                // Every other case restarts from the first segment of the first flow path, with
                // the tolerance chosen below.
                backtrackBisTeilLösung =
                    BacktrackMethoden.BacktrackBisErsteTeilstreckeErsterFließweg(
                        _dimensionierungsFließwegCollection.First());
                _anzahlLösungenAktuellesIntervall = 0;
                if (erstesMal)
                {
                    // With StaticPrüfWerte1 the start value -20 lies at index 11. The progress
                    // maximum becomes 22 + 5 = 27, and the assignment further below sets a
                    // tolerance of 20 hPa.
                    _prüfWerteIndex = _dynamicPrüfWerte.ToList().IndexOf(StartWertFürDruckUnterschreitung);
                    _minPrüfIndex = _prüfWerteIndex;
                    _maxPrüfIndex = _prüfWerteIndex;
                    _maxAnzahlLösungenAktuellesIntervall = 1;
                    _progressEvent.ProgressMaximum = _dynamicPrüfWerte.Length + AnzahlBacktrackingSchritteNachdemBesterWertGefunden;
                    _progressEvent.ProgressValue = 0;
                }
                else
                {
                    // Only the final round uses a maximum above 1, so reaching the interval limit
                    // here ends the whole search.
                    if (_maxAnzahlLösungenAktuellesIntervall > 1)
                        return true; // letzte Backtracking-Runde, weil beste Lösung gefunden

                    else
                    {
                        if (TryChangePrüfeWerteIndex())
                        {
                            _progressEvent.ProgressValue++;

                            if (_progressEvent.IsCanceled)
                                throw new InvalidUserOperationException(false);
                        }
                        else
                        {
                            // The sweep is finished, so the best solution so far decides whether
                            // to try positive values or to enter the final round.
                            var besteLösung = GetBesteLösung(false);
                            // Deviations up to 500 hPa are doubled, e.g. 60 hPa becomes 120 hPa
                            // and 600 hPa stays 600 hPa.
                            var maxAbweichung = besteLösung.MaxAbweichung > DruckVerlust.FromHPa(500)
                                ? besteLösung.MaxAbweichung
                                : besteLösung.MaxAbweichung * 2;
                            var staticPrüfWerte2 = StaticPrüfWerte2.Where(v => DruckVerlust.FromHPa(v) <= maxAbweichung).ToArray();
                            // Positive values are added at most once, and only if the best
                            // solution spreads by more than 100 hPa and the current overshoot is
                            // still below the internal limit. With a limit of 120 hPa, the values
                            // 5, 10, 25 and 50 remain.
                            if (ReferenceEquals(_dynamicPrüfWerte, StaticPrüfWerte1) && staticPrüfWerte2.Any()
                                && besteLösung.MaxAbweichung - besteLösung.MinAbweichung > DruckVerlust.FromHPa(100)
                                && _dimensionierungsParameter.MaxDruckÜberschreitungAktuell < DimensionierungsParameter.MaxDruckÜberschreitungIntern)
                            {
                                _dynamicPrüfWerte = StaticPrüfWerte1.Concat(staticPrüfWerte2).ToArray();
                                // The index points to the first appended value, 5 hPa, which
                                // becomes a tolerance of -5 hPa. The range bounds cover the whole
                                // first table, so a later downward move ends at index -1.
                                _prüfWerteIndex = StaticPrüfWerte1.Length;
                                _minPrüfIndex = 0;
                                _maxPrüfIndex = _prüfWerteIndex;
                                _progressEvent.ProgressMaximum =
                                    staticPrüfWerte2.Length + AnzahlBacktrackingSchritteNachdemBesterWertGefunden;
                                _progressEvent.ProgressValue = 1;
                                _dimensionierungsParameter.MaxDruckÜberschreitungAktuell = maxAbweichung;
                                Logger.WriteLine($"*** Untersuche positive Werte: MaxDruckÜberschreitungAktuell auf {maxAbweichung.InHPa:F1} hPa geändert.");
                            }
                            else
                            {
                                if (AnzahlBacktrackingSchritteNachdemBesterWertGefunden <= 1)
                                    return true;

                                // The final round reuses the tolerance under which the best
                                // solution was found.
                                _dimensionierungsParameter.MaxDruckUnterschreitungAktuell =
                                    besteLösung.DimensionierungsParameter.MaxDruckUnterschreitungAktuell;
                                Logger.WriteLine(
                                    $"*** Start Suche nach bester Lösung bei MaxDruckUnterschreitung == {-_dimensionierungsParameter.MaxDruckUnterschreitungAktuell.InHPa:F4} hPa.");
                                // Leaves exactly the last five progress steps for the final
                                // round's solutions.
                                _progressEvent.ProgressValue = _progressEvent.ProgressMaximum -
                                                               AnzahlBacktrackingSchritteNachdemBesterWertGefunden;
                                _maxAnzahlLösungenAktuellesIntervall =
                                    AnzahlBacktrackingSchritteNachdemBesterWertGefunden;
                                // Setting the index to -1 skips the tolerance assignment below, so
                                // the tolerance taken from the best solution stays in place.
                                _prüfWerteIndex = -1;
                            }
                        }
                    }
                }

                if (_prüfWerteIndex >= 0)
                {
                    // The test value is negated: -20 gives 20 hPa, a positive value 25 gives -25
                    // hPa.
                    _dimensionierungsParameter.MaxDruckUnterschreitungAktuell =
                        DruckVerlust.FromHPa(-_dynamicPrüfWerte[_prüfWerteIndex]);
                    Logger.WriteLine(
                        $"MaxDruckUnterschreitung auf {-_dimensionierungsParameter.MaxDruckUnterschreitungAktuell.InHPa:F4} hPa geändert.");
                }

                // Every segment's selection is reset because the search restarts from the first
                // segment.
                var teilstrecken =
                    _dimensionierungsFließwegCollection.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();
                ResetTeilstrecken(teilstrecken);
            }

            _progressManager.PublishProgress(_progressEvent);
            var ProgressDescription = String.Format(Resources.FließwegeDimensionierungsStrategie_IstOptimaleLösung_Anzahl_Lösungen, _lösungen.Count);
            _progressManager.UpdateDimensionierungsDescription(_progressEvent, Resources.FließwegeDimensionierungsStrategie_Nennweiten_ermitteln, ProgressDescription);

            if (_progressEvent.IsCanceled)
            {
                throw new OperationCanceledByUserException();
            }
            return false;
        }

        /// <summary>
        /// Picks the next test value index, or returns false when the sweep is over. While
        /// solutions stay valid it moves upward from the start, and after reaching the top it
        /// continues downward below the lowest value tested. Example: start at 11, valid up to
        /// index 21, then 10, 9, and so on down to -1, which ends the sweep.
        /// </summary>
        private bool TryChangePrüfeWerteIndex()
        {
            var result = true;
            var letzteLösungIndex = _lösungen.Count;
            // The list is never empty here, because IstOptimaleLösung adds a solution before
            // calling this method. If every solution so far is invalid, this is treated like a
            // valid last solution so the sweep can keep going.
            if (_lösungen[letzteLösungIndex - 1].IstGültigeLösung ||
                _lösungen.All(l => !l.IstGültigeLösung))
            {
                if (_prüfWerteIndex == _maxPrüfIndex && _maxPrüfIndex < _dynamicPrüfWerte.Length - 1)
                {
                    _prüfWerteIndex = _maxPrüfIndex + 1;
                    _maxPrüfIndex = _prüfWerteIndex;
                }
                else
                {
                    if (_prüfWerteIndex == _maxPrüfIndex)
                    {
                        Logger.WriteLine("** Richtungswechsel, weil Maximum erreicht");
                    }

                    _prüfWerteIndex = _minPrüfIndex - 1;
                    _minPrüfIndex = _prüfWerteIndex;
                }
            }
            else
            {
                // An invalid result at the top of the range reverses the direction. An invalid
                // result while moving downward ends the sweep, because lower values will not help.
                if (_prüfWerteIndex == _maxPrüfIndex)
                {
                    Logger.WriteLine("** Richtungswechsel, weil letzte Lösung ungültig");
                    _prüfWerteIndex = _minPrüfIndex - 1;
                    _minPrüfIndex = _prüfWerteIndex;
                }
                else
                {
                    Logger.WriteLine("** Abbruch, weil letzte Lösung ungültig war");
                    result = false;
                }
            }

            if (result)
            {
                // Stepping below index 0 or past the last test value means every value has been
                // tried.
                if ((_prüfWerteIndex >= _dynamicPrüfWerte.Length) || (_prüfWerteIndex < 0))
                {
                    Logger.WriteLine("** Abbruch, weil alle Intervalle geprüft wurden");
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Linear search for an earlier solution with the same diameters on every segment.
        /// </summary>
        private VollständigeLösung TryGetLösung(VollständigeLösung neueLösung)
        {
            foreach (var l in _lösungen)
            {
                if (l.SindNennweitenIdentisch(neueLösung))
                {
                    return l;
                }
            }

            return null;
        }

        public void BewerteSuchErgebnis(bool lösungGefunden)
        {
            // wird nicht verwendet, da Methode überladen
        }

        internal void BewerteSuchErgebnis(bool lösungGefunden, Exception exception)
        {
            // Without any solution, the engine's exception is rethrown. If there is none, the
            // abort message is built from the last low-pressure failure, which may also be null
            // and then yields the generic variants.
            if (!_lösungen.Any())
            {
                if (exception != null)
                    throw exception;

                throw ErzeugeDimensionierungsAbbruchException(_letzteZuGeringerDruckException);
            }

            var manuellerAbbruch = false;
            if (exception is OperationCanceledByUserException)
            {
                // The cancel flag is cleared and published so the progress display no longer shows
                // a cancelled state while the best solution so far is applied.
                _progressEvent.IsCanceled = false;
                _progressManager.PublishProgress(_progressEvent);
                manuellerAbbruch = true;
            }

            var besteLösung = GetBesteLösung(false);
            foreach (var fließweg in _dimensionierungsFließwegCollection)
            foreach (var teilstrecke in fließweg.Teilstrecken)
            {
                var teilstreckenInfo = besteLösung.GetDimensionierungsDaten(teilstrecke);
                // Writes the best solution's pipe and its dependent components back onto each
                // segment; shared segments are simply set again with the same data.
                teilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(_rohrOptions, teilstreckenInfo.Rohr);
                teilstreckenInfo.AuslegungsGründe?.CopyTo(teilstrecke.Teilstrecke.AuslegungsGründe);
            }

            if (_lösungen.Count > 1)
            {
                Logger.WriteLine(
                    $"************ Gefunden: {_lösungen.Count} Lösungen. Beste Lösung: {besteLösung.LaufendeNummer}");
                Logger.LoggeLösung(besteLösung, false);
            }

            if (!besteLösung.WerdenMinUndMaxAbweichungEingehalten)
            {
                foreach (var fließweg in besteLösung.DimensionierungsFließwege)
                {
                    var fließwegInfo = besteLösung.GetFließwegDaten(fließweg);
                    // Warns per flow path whose deviation exceeds the overshoot option, e.g. 80
                    // hPa against an option of 50 hPa.
                    if (fließwegInfo.AbweichungVonIdealemDruckVerlust >
                        _dimensionierungsParameter.MaxDruckÜberschreitungsOption)
                        _messageCollection.Add(new InvalidFließwegException(fließweg.Fließweg,
                            DitaTextFactory.AW_DruckEntwaesserungMaxAbweichungUeberschritten(
                                fließwegInfo.Fließweg.Fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa(),
                                fließwegInfo.AbweichungVonIdealemDruckVerlust.GetGlobalDisplayStringInHPa(),
                                _dimensionierungsParameter.MaxDruckÜberschreitungsOption.GetGlobalDisplayStringInHPa()), null),
                            MessageLevel.Warning);
                    // Warns when the deviation falls below the negative undershoot option. With an
                    // option of 30 hPa, -40 hPa warns (-10 < 0), while -30 hPa gives exactly 0 and
                    // does not warn.
                    if (fließwegInfo.AbweichungVonIdealemDruckVerlust +
                        _dimensionierungsParameter.MaxDruckUnterschreitungsOption < DruckVerlust.Zero)
                        //prüfe die Abweichung isoliert voneinander, daher Ausnahme über "<" statt "<="
                        _messageCollection.Add(new InvalidFließwegException(fließweg.Fließweg, 
                            DitaTextFactory.AW_DruckEntwaesserungMinAbweichungUnterschritten(
                                fließwegInfo.Fließweg.Fließweg.VerfügbarerDruck.Value.GetGlobalDisplayStringInHPa(),
                                Druck.FromHPa(-fließwegInfo.AbweichungVonIdealemDruckVerlust.InHPa).GetGlobalDisplayStringInHPa()), null),
                            MessageLevel.Warning);
                }
            }

            // A manual abort still applies the best solution found so far and only adds a warning.
            if (manuellerAbbruch)
            {
                _messageCollection.Add(
                    DitaTextFactory.AW_DruckEntwaesserungDimensionierungAbgebrochen(),
                    MessageLevel.Warning);
            }
        }

        /// <summary>
        /// Sorts by undershoot tolerance, ascending unless the flag asks for descending. A later
        /// solution replaces the current one only if IstBesserAls says it is better, so among equal
        /// solutions the first in sort order wins, which is the one with the smaller tolerance when
        /// the flag is false.
        /// </summary>
        private VollständigeLösung GetBesteLösung(bool bevorzugeLösungMitGroßerDruckUnterschreitung)
        {
            var lösungen = bevorzugeLösungMitGroßerDruckUnterschreitung ? _lösungen.OrderByDescending(l => l.DimensionierungsParameter.MaxDruckUnterschreitungAktuell).ToArray()
                : _lösungen.OrderBy(l => l.DimensionierungsParameter.MaxDruckUnterschreitungAktuell).ToArray();
            VollständigeLösung besteLösung = null;
            foreach (var lösung in lösungen)
            {
                if (besteLösung == null || lösung.IstBesserAls(besteLösung))
                    besteLösung = lösung;
            }

            return besteLösung;
        }
        #endregion
    }
}
