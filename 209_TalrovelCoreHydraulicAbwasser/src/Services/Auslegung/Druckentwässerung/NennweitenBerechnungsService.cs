/*
 * Sizes nominal pipe widths for pressure drainage flow paths by running a backtracking search over
 * partial-solution nodes, driven by a dimensioning strategy. The public entry point materializes
 * the flow paths and opens a logging block named after the system number. It records progress,
 * logs the inputs and opens a caching block. It then builds dimensioning flow paths and passes
 * them to the internal overload. That overload builds parameters, initializes the strategy, runs
 * the search and hands any caught exception to the strategy for evaluation.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung.Logger;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Backtracking;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.RohreFormstücke;

/// <summary>
/// The same strategy instance drives the base backtracking and is also initialized and evaluated
/// directly by this class.
/// </summary>
internal class NennweitenBerechnungsService(
    FließwegeDimensionierungsStrategie strategie,
    DimensionierungsFließwegeErzeuger dimensionierungsFließwegeErzeuger,
    IMessageCollection messageCollection,
    IAuslegungsLoggerFactory auslegungsLoggerFactory,
    ProgressManager progressManager
): BacktrackingAlgorithm<ITeilLösungsKnoten>(strategie) {

    private readonly FließwegeDimensionierungsStrategie _dimensionierungsStrategie = strategie;
    private readonly DimensionierungsFließwegeErzeuger _dimensionierungsFließwegeErzeuger = dimensionierungsFließwegeErzeuger;
    private readonly IMessageCollection _messageCollection = messageCollection;
    private readonly IAuslegungsLoggerFactory _auslegungsLoggerFactory = auslegungsLoggerFactory;
    private readonly ProgressManager _progressManager = progressManager;

    /// <summary>
    /// Resolved from the factory on every access rather than stored, so logging goes to whatever
    /// logger the factory currently returns.
    /// </summary>
    private BackTrackLoggingBase Logger => _auslegungsLoggerFactory.GetCurrentLogger();

    public void BerechneNennweiten(IEnumerable<IDruckentwässerungsFließweg> auszulegendeFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareTeilstreckenRohre, AbwasserDimensioningOptions options, RohrOptions rohrOptions, int abwassersystemNummer, int anzahlSysteme) {
        // Materializing once keeps the Any check and later calls from enumerating the source
        // twice; empty input returns before any logging or progress update.
        var fließwegeArray = auszulegendeFließwege as IDruckentwässerungsFließweg[] ?? auszulegendeFließwege.ToArray();
        if (!fließwegeArray.Any()) return;
        // The file name carries the system number, so system 2 logs to "Druckentwässerung2.txt";
        // the logging option is passed through as the block's flag.
        using var loggingblock = _auslegungsLoggerFactory.CreateLoggingBlock(options.DimensionierungLoggen, "Druckentwässerung" + abwassersystemNummer + ".txt");
        _progressManager.MerkeAbwassersystemNummer(abwassersystemNummer, anzahlSysteme);
        Logger.LoggeFließwegUndTeilstreckenDetails(fließwegeArray, verfügbareTeilstreckenRohre);
        Logger.WriteLine("");
        // The caching block stays open through flow path creation and the whole search, and is
        // disposed when the method returns.
        using var caching = VolumenstromAbhängigeTeilstreckenDaten.CreateCachingBlock();
        var dimensionierungsFließwege = _dimensionierungsFließwegeErzeuger.ErzeugeDimensionierungsFließwege(fließwegeArray, verfügbareTeilstreckenRohre, rohrOptions);
        BerechneNennweiten(dimensionierungsFließwege, options, rohrOptions, null);
    }

    internal void BerechneNennweiten(IEnumerable<DimensionierungsFließweg> dimensionierungsFließwege, AbwasserDimensioningOptions options, RohrOptions rohrOptions, DruckVerlust ? maxDruckÜberschreitung) {
        var dimensionierungsFließwegeArray = dimensionierungsFließwege as DimensionierungsFließweg[] ?? dimensionierungsFließwege.ToArray();

        var dimensionierungsParameter = new DimensionierungsParameter(options.MaxDruckUnterschreitung, options.MaxDruckÜberschreitung, options.PositiverRestdruckUngünstigstenFließweg, options.RohrverjüngungInEinzelanschluss);
        // A null argument keeps the excess-pressure limit from the options; a value overrides it
        // for this run only.
        if (maxDruckÜberschreitung.HasValue) {
            dimensionierungsParameter.MaxDruckÜberschreitungAktuell = maxDruckÜberschreitung.Value;
        }

        _dimensionierungsStrategie.InitialisiereBerechnung(dimensionierungsFließwegeArray, dimensionierungsParameter, rohrOptions);
        // Execute may throw; the exception is kept rather than rethrown so the strategy can judge
        // the search result.
        Exception ? ex = null;
        try {
            Execute();
        }
        catch (Exception e) {
            //Wenn es keine Teillösungen gibt wird eine exception geworfen, der Fehler wird über die Bewertung in BewerteSuchErgebnis gefunden
            ex = e;
        }

        // Too much pressure under a limit below the internal maximum triggers a fresh search with
        // that internal maximum. The retry returns early so only the retry's result is evaluated.
        if (ex is ZuvielDruckException zuvielDruckException && zuvielDruckException.MaxDruckÜberschreitung < DimensionierungsParameter.MaxDruckÜberschreitungIntern) {
            BerechneNennweiten(dimensionierungsFließwegeArray, options, rohrOptions, DimensionierungsParameter.MaxDruckÜberschreitungIntern);
            return;
        }

        // Called with ex null when the search finished without throwing.
        _dimensionierungsStrategie.BewerteSuchErgebnis(true, ex);
    }

    /// <summary>
    /// Sucht so lange nach Teillösungen bis Es eine Teillösung gibt für die BackTrackAbbruchKriterium gilt
    /// Der stärkste Unterschied ist, dass sich die MessageCollection als readonly markiert
    /// </summary>
    protected override ITeilLösungsKnoten BacktrackBisTeillösung(List<ITeilLösungsKnoten> berechneteTeilLösungen, Predicate<ITeilLösungsKnoten> backtrackBisTeilLösung) {
        // Only the base backtracking call runs inside the read-only block.
        using var readOnlyScope = _messageCollection.CreateReadOnlyMessageCollectionBlock();
        return base.BacktrackBisTeillösung(berechneteTeilLösungen, backtrackBisTeilLösung);
    }
}
