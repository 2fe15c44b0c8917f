/*
 * Drives a backtracking search that picks one pipe per pipe section for a set of flow paths.
 * InitialisiereBerechnung must run before anything else: it clears the state left by the last run,
 * enables the checks, builds the flow-path collection, stores maximum losses from the first
 * available pipes and lets the rule compute minimum losses, and only then can GetRoot build the
 * root node. The search driver then calls ErweitereTeilLösung, WähleNächsteOptionFürTeilLösung and
 * IstGültigeTeilLösung in turn, and each hands back a backtrack predicate through an out
 * parameter. All three run through CatchZuGeringerDruckExceptions, which marks a flow path with
 * too little pressure as not sizable and retries instead of ending the search. The ordered sets of
 * reached flow paths and sections supply the flow path and component number for the abort message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Collections;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Backtracking;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Visualizer;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using DitaText = Talrovel.Messages.Contracts.DitaText;
using TalrovelException = Talrovel.Messages.Contracts.TalrovelException;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus
{
    /// <summary>
    /// Stellt Methoden bereit, die für die Durchfuehrung des Backtrackings in der NennweitenErmittlungsStrategie noetig sind.
    /// </summary>
    class FließwegeDimensionierungsStrategie : IBacktrackingStrategie<ITeilLösungsKnoten>
    {
        /// <summary>
        /// Kollektion der Fließwege, die dimensioniert werden.
        /// </summary>
        private DimensionierungsFließwegCollection _dimensionierungsFließwegCollection;

        /// <summary>
        /// Counts the nodes built since InitialisiereBerechnung reset it to zero. It is used only
        /// to throttle progress updates.
        /// </summary>
        private int _teilLösungsZähler;

        /// <summary>
        /// Flow paths in the order they were reached, including paths that failed the pressure
        /// check. ErzeugeDimensionierungsAbbruchException reports the last element as the flow path
        /// where the search stopped.
        /// </summary>
        private readonly OrderedHashSet<IFluidFließweg> _bereitsAusgelegteFließwege = new OrderedHashSet<IFluidFließweg>();

        /// <summary>
        /// Sections in the order they were reached. ErzeugeDimensionierungsAbbruchException casts
        /// the last element to FluidTeilstrecke, so entries that are not of that type would make
        /// that cast throw.
        /// </summary>
        private readonly OrderedHashSet<Teilstrecke> _bereitsAusgelegteTeilstrecken = new OrderedHashSet<Teilstrecke>();

        /// <summary>
        /// Holds the last pressure failure of the current run, or null if none occurred.
        /// BewerteSuchErgebnis passes it on, so a failed search can report its details.
        /// </summary>
        private ZuGeringerDruckException _letzteZuGeringerDruckException;

        /// <summary>
        /// This counter is handed to the root node and cleared at each initialisation, so its
        /// counts cover one run only.
        /// </summary>
        public DimensionierungsProblemeZähler DimensionierungsProblemeZähler { get; } = new DimensionierungsProblemeZähler();

        private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory;

        /// <summary>
        /// This factory is called only when the options turn on visualisation.
        /// </summary>
        private readonly Func<IBacktrackingVisualizer> _backtrackingVisualizerFactory;

        /// <summary>
        /// One event object is reused for every publish. Its IsCanceled flag is read after
        /// publishing, and that is how cancellation is noticed.
        /// </summary>
        private readonly ProgressEvent _progressEvent = new ProgressEvent();

        private readonly ProgressManager _progressManager;

        /// <summary>
        /// A dummy is the default, so Init, Accentuate and Exit can be called without null checks
        /// when visualisation is off.
        /// </summary>
        private IBacktrackingVisualizer _backtrackingVisualizer = new DummyBacktrackingVisualizer();

        /// <summary>
        /// Computes the minimum losses during initialisation and marks flow paths as not sizable
        /// when pressure is too low.
        /// </summary>
        private readonly IDimensionierbareFließwegeErmittlungsRegel _dimensionierbareFließwegeErmittlungsRegel;

        private readonly IMessageCollection _messageCollection;

        private readonly BacktrackMethoden _backtrackMethoden;

        /// <summary>
        /// Copies data computed in an earlier iteration into the flow paths before any losses are
        /// computed.
        /// </summary>
        private readonly IVorherigerIterationsSchrittDatenÜbernahmeRegel
            _vorherigerIterationsSchrittDatenÜbernahmeRegel;

        /// <summary>
        /// Sorted by ascending Priority in the constructor. IstGültigeTeilLösung therefore checks
        /// them in that order and stops at the first one that fails.
        /// </summary>
        private readonly TrinkwasserDimensionierungsConstraint[] _constraints;

        private TrinkwasserDimensionierungsOptionen _trinkwasserDimensionierungsOptionen;

        /// <summary>
        /// The logger is fetched from the factory on every access, so the log follows whatever
        /// logger the factory currently returns.
        /// </summary>
        private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

        public IEnumerable<TrinkwasserDimensionierungsConstraint> Constraints => _constraints;

        /// <summary>
        /// Stays null until InitialisiereBerechnung runs, and GetRoot uses that null as its sign
        /// that initialisation is missing.
        /// </summary>
        private RohrOptions _rohrOptions;

        public FließwegeDimensionierungsStrategie
        (
            TrinkwasserDimensionierungsConstraint[] constraints,
            ProgressManager progressManager,
            IAuslegungsLoggerFactory auslegungsLoggerFactory,
            Func<IBacktrackingVisualizer> backtrackingVisualizerFactory,
            IVorherigerIterationsSchrittDatenÜbernahmeRegel vorherigerIterationsSchrittDatenÜbernahmeRegel,
            IDimensionierbareFließwegeErmittlungsRegel dimensionierbareFließwegeErmittlungsRegel,
            IMessageCollection messageCollection,
            BacktrackMethoden backtrackMethoden
        )
        {
            _auslegungsLoggerFactory = auslegungsLoggerFactory;
            _backtrackingVisualizerFactory = backtrackingVisualizerFactory;
            _dimensionierbareFließwegeErmittlungsRegel = dimensionierbareFließwegeErmittlungsRegel;
            _messageCollection = messageCollection;
            _backtrackMethoden = backtrackMethoden;
            _vorherigerIterationsSchrittDatenÜbernahmeRegel = vorherigerIterationsSchrittDatenÜbernahmeRegel;
            _progressManager = progressManager;
            // OrderBy is stable, so constraints with equal priority keep the order in which they
            // were passed. Copying to an array detaches the order from later changes to the
            // caller's array.
            _constraints = constraints.OrderBy(c => c.Priority).ToArray();
        }

        public ITeilLösungsKnoten GetRoot()
        {
            // Uses the pipe options as the marker for a finished initialisation, because
            // InitialisiereBerechnung sets them first.
            if (_rohrOptions is null)
            {
                throw new ArgumentException($"{nameof(InitialisiereBerechnung)} muss aufgerufen werden");
            }
            return TeilLösungsKnoten.GetRoot(_rohrOptions, _dimensionierungsFließwegCollection, DimensionierungsProblemeZähler);
        }

        public ITeilLösungsKnoten ErweitereTeilLösung(ITeilLösungsKnoten teilLösungsKnoten, out Predicate<ITeilLösungsKnoten?> backtrackBisTeilLösung)
        {
            // A lambda cannot assign an out parameter, so the predicate goes into a captured local
            // and is copied out afterwards. After a retry, the copied value comes from the last
            // attempt.
            Predicate<ITeilLösungsKnoten?> backtrackPredicate = null!;
            var result = CatchZuGeringerDruckExceptions(() => ErmittleNeuenTeilLösungsKnoten(teilLösungsKnoten, out backtrackPredicate));
            backtrackBisTeilLösung = backtrackPredicate;
            return result;
        }

        /// <summary>
        /// Liefert einen neuen Teillösungsknoten, der die aktuelle Teillösung um eine mögliche Rohrbelegung für die
        /// nächste offene Teilstrecke erweitert.
        /// </summary>
        /// <param name="backtrackPredicate">Backtracking-Predicate, das angibt, zu welchem Teillösungsknoten zurückgekehrt werden soll</param>
        private ITeilLösungsKnoten? ErmittleNeuenTeilLösungsKnoten(ITeilLösungsKnoten teilLösungsKnoten, out Predicate<ITeilLösungsKnoten?> backtrackPredicate)
        {
            // Tries to extend the node with the first usable pipe for the next open section. It
            // returns null if there is none and sets the predicate the driver uses to decide how
            // far to step back.
            var erw = teilLösungsKnoten
                .FindeErsteLösungFürNächsteOffeneTeilstrecke(out backtrackPredicate, _trinkwasserDimensionierungsOptionen);
            // Publishing gives the UI a chance to set the cancel flag, which is checked right
            // after.
            _progressManager.PublishProgress(_progressEvent);

            if (_progressEvent.IsCanceled)
            {
                // The general catch in CatchZuGeringerDruckExceptions catches this, reports it as
                // an abort without details and rethrows it.
                throw new InvalidUserOperationException(false);
            }
            if (erw != null)
            {
                // Records where the search is, so a later abort message can name this flow path
                // and section.
                var fluidFließweg = erw.AktuellerDimensionierungsFließweg?.FluidFließweg;
                if (fluidFließweg != null)
                {
                    // ein neu abgearbeiteter Fließweg wird angehängt
                    _bereitsAusgelegteFließwege.Add(fluidFließweg);
                }

                var trinkwasserTeilstrecke = erw.AktuelleDimensionierungsTeilstrecke?.Teilstrecke;
                if (trinkwasserTeilstrecke != null)
                {
                    _bereitsAusgelegteTeilstrecken.Add(trinkwasserTeilstrecke);
                }

                // Only new nodes are counted; null results leave the counter unchanged.
                _teilLösungsZähler++;

                // Progress is published for node 1 and then for nodes 25, 50, 75 and so on. Nodes
                // 2 to 24 publish no count, which keeps UI updates cheap.
                if (_teilLösungsZähler == 1 || _teilLösungsZähler % 25 == 0)
                {
                    // The count of sized sections is measured against the total of distinct
                    // sections set in InitialisiereBerechnung.
                    var anzahlDimensionierterTeilstrecken = erw.BerechneAnzahlBereitsDimensionierterTeilstrecken();
                    _progressEvent.ProgressValue = anzahlDimensionierterTeilstrecken;
                    _progressManager.PublishProgress(_progressEvent);

                    var zusatz = string.Format(Resources.FließwegeDimensionierungsStrategie_Teilstrecken,
                                                       anzahlDimensionierterTeilstrecken);
                    // The description suffix depends on the current flow path's medium. Media
                    // other than PWH and PWC get no suffix.
                    if (erw.AktuellerDimensionierungsFließweg.FluidFließweg.Medium == Medium.PWH)
                    {
                        zusatz += Resources.FließwegeDimensionierungsStrategie_PWH_C;
                    }
                    else if (erw.AktuellerDimensionierungsFließweg.FluidFließweg.Medium == Medium.PWC)
                    {
                        zusatz += Resources.FließwegeDimensionierungsStrategie_PWC_C;
                    }
                    _progressManager.UpdateDimensionierungsDescription(_progressEvent,
                                                                               Resources.DimensionierbareFließwegeErmittlungsRegel_Nennweiten_ermitteln,
                                                                               zusatz);
                }
            }

            return erw;
        }

        private TReturnValue CatchZuGeringerDruckExceptions<TReturnValue>(Func<TReturnValue> callback)
        {
            // After a pressure failure the callback runs again, once the failing flow path has
            // been marked as not sizable. The loop ends only when the callback returns a value or
            // throws any other exception.
            while (true)
            {
                try
                {
                    return callback();
                }
                catch (ZuGeringerDruckException e)
                {
                    var msg = $"Fließweg {e.Fließweg} ist nicht dimensionierbar: {e.Message}";
                    // Failing paths are recorded like completed ones, so a later abort still names
                    // the most recent place reached.
                    _bereitsAusgelegteFließwege.Add(e.Fließweg);
                    // Only the first section in the exception is recorded.
                    _bereitsAusgelegteTeilstrecken.Add(e.Teilstrecken.First());
                    _letzteZuGeringerDruckException = e;
                    // Marking through the rule is what lets later checks skip this path, because
                    // IstGültigeTeilLösung accepts any node whose flow path is marked.
                    MarkiereFließwegAlsNichtDimensionierbar(e.Fließweg);
                    _auslegungsLoggerFactory.GetCurrentLogger()
                        .WriteLine(
                            $"{msg} Zugewiesene Rohre: {string.Join("; ", e.Fließweg.Teilstrecken.Select(ts => $"{ts} (DN {ts.Rohr?.Nennweite})"))}");
                    // The failure is swallowed and the same callback is run again.
                    continue;
                }
                catch (Exception exception)
                {
                    // Dimensionierung wird abgebrochen oder eine andere Exception tritt auf.
                    var ex = ErzeugeDimensionierungsAbbruchException(exception);

                    // The built exception serves only as a user message and a log line. `throw;`
                    // then rethrows the original exception with its stack trace.
                    _messageCollection.Add(ex, MessageLevel.Error);
                    _auslegungsLoggerFactory.GetCurrentLogger().WriteLine(ex.DitaText.Text);
                    throw;
                }
            }
        }

        /// <summary>
        /// Erzeugt den QA-Hinweis bei Abbruch der Dimensionierung.
        /// </summary>
        /// <param name="exception">Exception, die den Abbruch ausgelöst hat</param>
        /// <returns>QA-Hinweis, dass die Dimensionierung abgebrochen wurde</returns>
        private TalrovelException ErzeugeDimensionierungsAbbruchException(Exception exception)
        {
            // Details stay empty for a null exception or a user cancel. Otherwise they read "
            // Details: " followed by the exception message.
            string details = exception == null || exception is InvalidUserOperationException ? string.Empty : " Details: " + exception.Message;

            var fließweg = _bereitsAusgelegteFließwege.LastOrDefault();

            var teilstrecke = (FluidTeilstrecke)_bereitsAusgelegteTeilstrecken.LastOrDefault();

            string komponentenNr = string.Empty;
            if (fließweg != null && teilstrecke != null)
            {
                // The component number is 1-based. For example, a section at index 2 of its flow
                // path gives "3". If the section is not on the last flow path, the number stays
                // empty.
                int index = fließweg.Teilstrecken.ToList().IndexOf(teilstrecke);
                if (index >= 0)
                {
                    komponentenNr = (index + 1).ToString();
                }
            }

            // Stays empty and is passed as it is to both message variants.
            string zugeordneteKomponentenGrafik = string.Empty;

            // Without both a flow path and a section, no specific location can be named, so a
            // generic abort message is returned.
            if (teilstrecke == null || fließweg == null)
            {
                return new TalrovelException(DitaText.Create_Deprecated("Vorgang abgebrochen", "MSG_AllgDimensionierungsAbbruch"));
            }

            // A null exception, for example when BewerteSuchErgebnis had no pressure failure to
            // pass on, selects the message variant without an exception.
            return exception != null
                ? new InvalidFließwegUndTeilstreckeException(fließweg, teilstrecke,
                    DitaTextFactory.DimensionierungsAbbruchMitException(komponentenNr, zugeordneteKomponentenGrafik,
                        fließweg?.ToString(), details)) :
                new InvalidFließwegUndTeilstreckeException(fließweg, teilstrecke,
                    DitaTextFactory.DimensionierungsAbbruch(komponentenNr, zugeordneteKomponentenGrafik,
                        fließweg?.ToString(), details));
        }

        /// <summary>
        /// Setzt das nächste verfügbare der Rohre, die für die aktuelle Teilstrecke verwendet werden können.
        /// </summary>
        /// <param name="teilLösungsKnoten">Die aktuelle Teillösung</param>
        /// <param name="backtrackBisTeilLösung">Backtracking-Predicate, das angibt, zu welchem Teillösungsknoten zurückgekehrt werden soll</param>
        /// <returns>Wahr, wenn ein nächstes verfügbares Rohr eingestellt werden kann, ansonsten false</returns>
        public bool WähleNächsteOptionFürTeilLösung(ITeilLösungsKnoten teilLösungsKnoten, out Predicate<ITeilLösungsKnoten?> backtrackBisTeilLösung)
        {
            // Uses the same captured-local pattern as ErweitereTeilLösung, because the out
            // parameter cannot be assigned inside the lambda.
            Predicate<ITeilLösungsKnoten?> backtrackPredicate = null!;
            var result = CatchZuGeringerDruckExceptions(() =>
                teilLösungsKnoten.WähleNächstesVerfügbaresRohr(out backtrackPredicate, _trinkwasserDimensionierungsOptionen));
            backtrackBisTeilLösung = backtrackPredicate;
            return result;
        }

        /// <summary>
        /// Überprüft die aktuelle Teillösung ob sie gültig ist oder noch weiter erweitert werden kann.
        /// </summary>
        /// <param name="teilLösungsKnoten">Die aktuelle Teillösung</param>
        /// <param name="backtrackBisTeilLösung">Backtracking-Predicate, das angibt, zu welchem Teillösungsknoten zurückgekehrt werden soll</param>
        /// <returns>Wahr, wenn die Teillösung gültig ist ansonsten false</returns>
        public bool IstGültigeTeilLösung(ITeilLösungsKnoten teilLösungsKnoten, out Predicate<ITeilLösungsKnoten?> backtrackBisTeilLösung)
        {
            // Stays null unless an enabled constraint fails.
            backtrackBisTeilLösung = null!;
            if (teilLösungsKnoten.IstRoot)
            {
                return true;
            }

            // Every node that is not the root is expected to have a current flow path, and the
            // null-forgiving operator relies on that.
            if (teilLösungsKnoten.AktuellerDimensionierungsFließweg!.IstNichtDimensionierbar)
            {
                // Wenn der Fließweg nicht dimensionierbar ist, überspringen wir die folgenden Prüfungen.
                // die Teillösung ist also gültig.
                return true;
            }

            // All constraints share one variable by ref, so the constraint that fails can leave
            // its backtrack target in it.
            Predicate<ITeilLösungsKnoten?> backtrackCallback = null!;
            // A disabled constraint counts as kept. All stops at the first false, so later
            // constraints are not checked. If a pressure failure occurs, the path is marked and
            // the whole check runs again from the first constraint.
            if (CatchZuGeringerDruckExceptions(() =>
                Constraints.All(constraint => !constraint.IsEnabled || constraint.WirdEingehalten(teilLösungsKnoten, ref backtrackCallback, _trinkwasserDimensionierungsOptionen))))
            {
                return true;
            }
            backtrackBisTeilLösung = backtrackCallback;
            return false;
        }

        /// <summary>
        /// Prüft, ob die Teillösung bereits eine vollständige Lösung ist.
        /// </summary>
        /// <param name="teilLösungsKnoten">Die aktuelle Teillösung</param>
        /// <returns>Wahr, wenn die Teillösung eine vollständige Lösung ist ansonsten false</returns>
        public bool IstVollständigeLösung(ITeilLösungsKnoten teilLösungsKnoten)
        {
            return teilLösungsKnoten.IstVollständigeLösung();
        }

        /// <summary>
        /// Prüft, ob die Teillösung eine beste Lösung ist
        /// </summary>
        /// <param name="teilLösungsKnoten">Die aktuelle Teillösung</param>
        /// <param name="backtrackBisTeilLösung"> Backtracking-Predicate, nicht verwendet, da es keine Zwischenlösungen mehr gibt, sondern Lösungen bereits nach oder während
        /// der Erweiterung ausgeschlossen werden.
        /// Es ist daher null.</param>
        /// <returns>Wahr, wenn die Teillösung eine beste Lösung ist ansonsten false</returns>
        public bool IstOptimaleLösung(ITeilLösungsKnoten teilLösungsKnoten, out Predicate<ITeilLösungsKnoten?> backtrackBisTeilLösung)
        {
            // Always returns true, so a complete solution is never rejected at this stage.
            backtrackBisTeilLösung = null!;
            return true;
        }

        public void ResetTeilLösungsOptionen(ITeilLösungsKnoten teilLösungsKnoten)
        {
            // A reset also checks for cancellation, so a search that only steps back can still be
            // stopped.
            _progressManager.PublishProgress(_progressEvent);
            if (_progressEvent.IsCanceled)
            {
                throw new InvalidUserOperationException(false);
            }
            teilLösungsKnoten.ResetAuswahl();
        }

        public void LoggeTeilLösung(ITeilLösungsKnoten teilLösungsKnoten)
        {
            Logger.LoggeTeilLösung(_dimensionierungsFließwegCollection.DimensionierungsFließwege, teilLösungsKnoten);
            // The current flow path and section may be null, for example at the root.
            _backtrackingVisualizer.Accentuate(teilLösungsKnoten.AktuellerDimensionierungsFließweg?.FluidFließweg,
                teilLösungsKnoten.AktuelleDimensionierungsTeilstrecke?.Teilstrecke);
        }

        public void BewerteSuchErgebnis(bool lösungGefunden)
        {
            // The visualiser is closed first, so it also ends when an exception is thrown just
            // after.
            _backtrackingVisualizer.Exit();

            if (!lösungGefunden)
            {
                // jede vollständige Lösung wurde abgelehnt!!!
                throw ErzeugeDimensionierungsAbbruchException(_letzteZuGeringerDruckException);
            }
            Logger.LoggeErgebnis(_dimensionierungsFließwegCollection);
        }

        /// <summary>
        /// Bereitet den Dimensionierungsalgorithmus für die Berechnung vor.
        /// </summary>
        /// <param name="dimensionierungsFließwege">Fließwege, die berechnet werden sollen</param>
        /// <param name="dimensionierungsDaten">Dimensionierungsdaten, die vorher berechnet wurden (bspw. in einer vorherigen Iteration)</param>
        /// <param name="trinkwasserDimensionierungsOptionen">Optionen, mit der die Dimensionierung ausgeführt werden soll</param>
        public void InitialisiereBerechnung(IEnumerable<IDimensionierungsFließweg> dimensionierungsFließwege, IterativeDimensionierungsDaten dimensionierungsDaten, TrinkwasserDimensionierungsOptionen trinkwasserDimensionierungsOptionen, RohrOptions rohrOptions)
        {
            // The pipe options are set first, because GetRoot checks them to decide whether
            // initialisation ran.
            _rohrOptions = rohrOptions;
            _trinkwasserDimensionierungsOptionen = trinkwasserDimensionierungsOptionen;
            // Turns the input into an array once, so the sequence is not enumerated more than once
            // below.
            var dimensionierungsFließwegeArray = dimensionierungsFließwege as IDimensionierungsFließweg[] ?? dimensionierungsFließwege.ToArray();
            // Clears everything left by the last run, so counters, abort details and problem
            // counts describe this run only.
            _teilLösungsZähler = 0;
            _bereitsAusgelegteFließwege.Clear();
            _bereitsAusgelegteTeilstrecken.Clear();
            _letzteZuGeringerDruckException = null;
            DimensionierungsProblemeZähler.Clear();
            // Distinct counts shared sections once. For example, two flow paths of three sections
            // each that share two sections give a total of four.
            var alleTeilstrecken = dimensionierungsFließwegeArray.SelectMany(fließweg => fließweg.Teilstrecken).Distinct().ToArray();
            _progressManager.InitializeProgressEventDimensionierung(_progressEvent, Resources.DimensionierbareFließwegeErmittlungsRegel_Nennweiten_ermitteln, null, alleTeilstrecken.Length);

            if (trinkwasserDimensionierungsOptionen.IstDimensionierungsVisualisierungAktiv)
            {
                _backtrackingVisualizer = _backtrackingVisualizerFactory();
            }
            else
            {
                _backtrackingVisualizer = new DummyBacktrackingVisualizer();
            }
            _backtrackingVisualizer.Init(dimensionierungsFließwegeArray.Select(fw => fw.FluidFließweg));

            // Constraints are enabled before the options are logged, so the log shows the flags of
            // this run.
            InitConstraints();
            // First() throws on an empty input, so at least one flow path is needed. Only the
            // first path's medium is logged.
            Logger.LoggeEingestellteOptionen(_trinkwasserDimensionierungsOptionen, Constraints, dimensionierungsFließwegeArray.First().FluidFließweg.Medium);

            _dimensionierungsFließwegCollection = new DimensionierungsFließwegCollection(_trinkwasserDimensionierungsOptionen, Logger, _backtrackMethoden)
            {
                DimensionierungsFließwege = dimensionierungsFließwegeArray
            };
            // Data from an earlier iteration is copied in before the maximum losses are computed,
            // so that step runs on the copied data.
            _vorherigerIterationsSchrittDatenÜbernahmeRegel.ÜbernehmeDaten(dimensionierungsDaten,
                                                                           _dimensionierungsFließwegCollection.DimensionierungsFließwege);

            Logger.WriteLine("****** Start maximale Druckverluste:");
            BerechneMaximaleTeilstreckenDruckverluste(_dimensionierungsFließwegCollection.DimensionierungsFließwege, rohrOptions);
            Logger.LoggeFließwegDruckverluste(dimensionierungsFließwegeArray.Select(fw => fw.FluidFließweg));
            Logger.WriteLine("****** Ende maximale Druckverluste");
            // Clears the pipe choices and backtrack reasons left by the first-pipe pass once the
            // maximum losses are stored, so the next stage starts from a clean state.
            ResetTeilstrecken(alleTeilstrecken);

            Logger.WriteLine("****** Start minimale Druckverluste:");
            _dimensionierbareFließwegeErmittlungsRegel.Execute(dimensionierungsDaten, dimensionierungsFließwegeArray,
                                                                       trinkwasserDimensionierungsOptionen);
            Logger.LoggeFließwegDruckverluste(dimensionierungsFließwegeArray.Select(fw => fw.FluidFließweg));
            Logger.WriteLine("****** Ende minimale Druckverluste");
            // A second reset clears the choices made by the rule, so backtracking starts with no
            // section chosen.
            ResetTeilstrecken(alleTeilstrecken);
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
        /// Markiert den Fließweg als nicht dimensionierbar, sodass er bei der Dimensionierung ignoriert wird.
        /// </summary>
        /// <param name="fließweg">zu ignorierender Fließweg</param>
        private void MarkiereFließwegAlsNichtDimensionierbar(IFluidFließweg fließweg)
        {
            // Paths are matched by reference, since == on interface types compares references.
            // First() throws if the path is not in the collection.
            var dimensionierungsFließweg = _dimensionierungsFließwegCollection.DimensionierungsFließwege.First(d => d.FluidFließweg == fließweg);
            _dimensionierbareFließwegeErmittlungsRegel.MarkiereFließwegAlsNichtDimensionierbar(dimensionierungsFließweg, _trinkwasserDimensionierungsOptionen);
        }

        private void BerechneMaximaleTeilstreckenDruckverluste(IDimensionierungsFließweg[] fließwege, RohrOptions rohrOptions)
        {
            int dimensionierteFließwege = 0;
            // The set is shared across all flow paths, so a section used by several paths gets its
            // pipe only once.
            var bereitsDimensionierteTeilstrecken = new HashSet<DimensionierungsTeilstrecke>();
            foreach (var fließweg in fließwege)
            {
                WähleMinimalGroßeRohre(fließweg, bereitsDimensionierteTeilstrecken, rohrOptions);

                dimensionierteFließwege++;
                // Every 50th flow path updates the description and checks for cancellation. For
                // example, 120 paths give checks after paths 50 and 100 only.
                if (dimensionierteFließwege % 50 == 0)
                {
                    _progressManager.UpdateDimensionierungsDescription(_progressEvent,
                                                                               Resources.FließwegeDimensionierungsStrategie_Maximalen_Druckverlust_ermitteln,
                                                                               string.Format(Resources.DimensionierbareFließwegeErmittlungsRegel_BerechneMinimaleDruckverluste_Fließwege,
                                                                                             dimensionierteFließwege));
                    if (_progressEvent.IsCanceled)
                    {
                        throw new InvalidUserOperationException(false);
                    }
                }
            }

            // Distinct makes each shared section take its value once.
            var alleTeilstrecken = fließwege.SelectMany(fw => fw.Teilstrecken).Distinct();

            foreach (var teilstrecke in alleTeilstrecken)
            {
                // der maximale Druckverlust für diese Teilstrecke ergibt sich bei minimal großer Nennweite.
                teilstrecke.MaximalerDruckverlust = teilstrecke.Teilstrecke.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung;
            }
        }

        /// <summary>
        /// Wählt die minimal große Nennweite für alle im Fließweg enthaltenen Teilstrecken.
        /// </summary>
        private void WähleMinimalGroßeRohre(IDimensionierungsFließweg fließweg, HashSet<DimensionierungsTeilstrecke> bereitsDimensionierteTeilstrecken, RohrOptions rohrOptions)
        {
            foreach (var dimensionierungsTeilstrecke in fließweg.Teilstrecken)
            {
                if (!bereitsDimensionierteTeilstrecken.Contains(dimensionierungsTeilstrecke))
                {
                    // Takes the first entry of the available pipes. First() throws if a section
                    // has no available pipe.
                    var rohr = dimensionierungsTeilstrecke.VerfügbareRohre.First();
                    dimensionierungsTeilstrecke.SetzeRohrUndErmittleNennweitenAbhängigeBauteile(rohrOptions, rohr, null);
                    bereitsDimensionierteTeilstrecken.Add(dimensionierungsTeilstrecke);
                }
            }
        }

        /// <summary>
        /// alle Constraints die überprüft/erfüllt werden sollen während des Backtrackings, müssen hier initialisiert werden!
        /// </summary>
        private void InitConstraints()
        {
            // The ids must match the ConstraintId of exactly one constraint passed to the
            // constructor.
            EnableConstraint("Nennweite", _trinkwasserDimensionierungsOptionen.NennweitenVerjüngungÜberprüfen);
            EnableConstraint("Druckverlust", _trinkwasserDimensionierungsOptionen.DruckVerlustÜberprüfen);
        }

        private void EnableConstraint(string constraintId, bool enable)
        {
            // Single throws if no constraint, or more than one, has the given id.
            Constraints.Single(c => c.ConstraintId == constraintId).IsEnabled = enable;
        }
    }
}
