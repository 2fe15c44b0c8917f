/*
 * Builds the overview table of a flushing simulation, one row per flushing step. Each row shows
 * the step's first endpoint, its flow path string, the step's duration and the cumulative duration
 * so far. The cumulative value lives in a static field. GetSequenzÜbersichtTable resets it before
 * its loop, and every call of GetSequenzÜbersichtRecord, from any caller, increases it by the
 * step's duration. Rows must therefore be built in step order right after a reset for Gesamtdauer
 * to match the table.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;

public class SequenzÜbersichtTableGenerator
{
    /// <summary>
    /// Because the field is static, the running total is shared by every caller in the process.
    /// </summary>
    private static TimeSpan _total;

    public static Table GetSequenzÜbersichtTable(ExtendedSimulationResult? extendedSimulationResult = null, Map? map = null)
    {
        _total = TimeSpan.Zero;
        var flushingDetails = extendedSimulationResult?.SimulationResult.FlushingResults;

        var records = new List<Record>();

        if (flushingDetails is null)
        {
            var record = GetSequenzÜbersichtRecord();
            records.Add(record);
        }
        else
        {
            IReadOnlyDictionary<string, string>[]? flushingResultsDictionaries = null;
            if (extendedSimulationResult is not null)
            {
                flushingResultsDictionaries = extendedSimulationResult.SimulationResult.CreateFlushingResultsDictionaries(map);
            }

            string? fließwegstring = null;

            int i = 0;
            foreach (var flushingStepResult in flushingDetails)
            {
                // Same positional pairing as in the details table: one dictionary per flushing
                // result, in the same order.
                flushingResultsDictionaries?[i].TryGetValue("Flowpaths", out fließwegstring);
                i++;

                var record = GetSequenzÜbersichtRecord(flushingStepResult, extendedSimulationResult, map, fließwegstring);
                records.Add(record);
            }
        }

        // The layout record is built after the loop, and with no step it adds nothing to the
        // running total.
        return new Table("SequenzÜbersichtTable", GetSequenzÜbersichtRecord(), records);
    }

    public static Record GetSequenzÜbersichtRecord(IFlushingStepResult? flushingStepResult = null, ExtendedSimulationResult? simulationResult = null, Map? map = null, string? fließwegstring = null)
    {
        var endpointIds = flushingStepResult?.EndPointResults.Select(ep => ep.Id.Value).ToArray();
        // Only the first endpoint of the step is shown, and First throws if the lookup returns no
        // endpoints.
        var uiEndpointResult = endpointIds is not null ? simulationResult?.SimulationResult?.GetUiEndpointResults(endpointIds, map, flushingStepResult).First() : null;

        // Example: steps lasting 90 s and 45 s give a Gesamtdauer of 00:01:30 on the first row and
        // 00:02:15 on the second.
        _total += flushingStepResult?.Duration ?? TimeSpan.Zero;

        var bauteilbezeichnungField = new Field("Bauteilbezeichnung", typeof(string), uiEndpointResult?.Component.DynamicData["Bauteilbezeichnung"]);
        var flowpathField = new Field("Fließwegnummer", typeof(string), fließwegstring);
        var kurztext1Field = new Field("Kurztext1", typeof(string), uiEndpointResult?.Component.ShortText1);
        var kurztext2Field = new Field("Kurztext2", typeof(string), uiEndpointResult?.Component.ShortText2);
        var inhaltField = new Field("Entnahmevolumen", typeof(Domaintypes.Geometrie.Volumen), uiEndpointResult?.EndpointResult.Volume);
        var durchflussField = new Field("Entnahmevolumenstrom", typeof(Domaintypes.Hydraulik.Volumenstrom), uiEndpointResult?.EndpointResult.Volumenstrom);
        var höheField = new Field("GeodätischeHöhe", typeof(Domaintypes.Geometrie.Länge), uiEndpointResult?.EndpointResult.GeodätischeHöhe);
        var fließdruckField = new Field("Fließdruck", typeof(Domaintypes.Thermodynamik.Druck), uiEndpointResult?.EndpointResult.Fließdruck);
        // Dauer carries raw seconds as a double, while HhMmSs and Gesamtdauer are rounded hh:mm:ss
        // strings that drop whole days, so a total of 25 hours shows as 01:00:00.
        var dauerField = new Field("Dauer", typeof(double), flushingStepResult?.Duration.TotalSeconds);
        var durationFieldString = new Field("HhMmSs", typeof(string), flushingStepResult?.Duration.GetRounded());
        var gesamtdurationFieldString = new Field("Gesamtdauer", typeof(string), _total.GetRounded());
        var nummerField = new Field("LaufendeNummer", typeof(int), flushingStepResult?.Number);

        return new Record([bauteilbezeichnungField,
            flowpathField,
            kurztext1Field,
            kurztext2Field,
            inhaltField,
            durchflussField,
            höheField,
            fließdruckField,
            dauerField,
            nummerField,
            durationFieldString,
            gesamtdurationFieldString]);
    }
}
