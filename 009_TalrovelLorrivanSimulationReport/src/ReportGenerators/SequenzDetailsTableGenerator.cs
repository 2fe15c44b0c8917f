/*
 * Builds the per-step detail table of a flushing simulation report. Each flushing step becomes one
 * record holding three nested tables (flushed sections, endpoint results and a one-row overview)
 * plus the step number. Section rows come from SequenzTeilstreckenTableGenerator and overview rows
 * from SequenzÜbersichtTableGenerator. Endpoint rows are built here with the two injected lookups
 * for article links and images. Every table also receives an all-null record from the same
 * builder, so that record carries the same field names and types as its data rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Reporting.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;

internal class SequenzDetailsTableGenerator
{
    /// <summary>
    /// Both lookups run for every endpoint row, including the all-null record, where manufacturer
    /// and article number are passed as null.
    /// </summary>
    private readonly TryGetArticleImageDelegate _tryGetArticleImage;
    private readonly TryGetArticleUrlDelegate _tryGetArticleUrl;

    public SequenzDetailsTableGenerator(TryGetArticleImageDelegate tryGetArticleImage, TryGetArticleUrlDelegate tryGetArticleUrl)
    {
        _tryGetArticleImage = tryGetArticleImage;
        _tryGetArticleUrl = tryGetArticleUrl;
    }

    public Table GetSequenzDetailsTable(ExtendedSimulationResult extendedSimulationResult, Map map)
    {
        var sequenzDetailsRecords = GetSequenzDetailsRecords(extendedSimulationResult, map);
        // With no step, this record has one empty section row, no endpoint rows and one empty
        // overview row.
        var sequenzDetailsTable = GetSequenzDetailsRecord(null);

        return new Table("SequenzDetailsTable", sequenzDetailsTable, sequenzDetailsRecords);
    }

    private IEnumerable<Record> GetSequenzDetailsRecords(ExtendedSimulationResult extendedSimulationResult, Map map)
    {
        var flushingDetails = extendedSimulationResult.SimulationResult.FlushingResults;

        var records = new List<Record>();

        if (flushingDetails is not null)
        {
            IReadOnlyDictionary<string, string>[]? flushingResultsDictionaries = null;
            if (extendedSimulationResult.SimulationResult is not null)
            {
                flushingResultsDictionaries = extendedSimulationResult.SimulationResult.CreateFlushingResultsDictionaries(map);
            }

            string? fließwegstring = null;

            int i = 0;
            // Dictionaries are matched to steps by position, so the array needs at least one entry
            // per flushing result. A missing "Flowpaths" key sets the path string to null for that
            // step instead of keeping the previous step's value.
            foreach (var flushingStepResult in flushingDetails)
            {
                flushingResultsDictionaries?[i].TryGetValue("Flowpaths", out fließwegstring);
                i++;

                var record = GetSequenzDetailsRecord(map, flushingStepResult, extendedSimulationResult, fließwegstring);
                records.Add(record);
            }
        }
        else
        {
            // Without flushing results the table still gets one all-null row, while an empty
            // result list gives no rows at all.
            records.Add(GetSequenzDetailsRecord(map));
        }

        return records;
    }

    private Record GetSequenzDetailsRecord(Map? map, IFlushingStepResult? flushingStepResult = null, ExtendedSimulationResult? extendedSimulationResult = null, string? fließwegstring = null)
    {
        // Sections are looked up only when both the step and the simulation result are present.
        // Otherwise they are null, which makes the sections table fall back to a single empty row.
        var sections = flushingStepResult is null || extendedSimulationResult is null
            ? null
            : flushingStepResult.GetFlushedSections(extendedSimulationResult.NetworkSectionDictionary, map?.Flowpaths, null, map?.RingSections);

        var sequenzTeilstreckenTable = SequenzTeilstreckenTableGenerator.GetSequenzTeilstreckenTable(sections!);

        var endpointIds = flushingStepResult?.EndPointResults.Select(ep => ep.Id.Value).ToArray();

        // Without a simulation result the endpoint table gets no rows at all, unlike the other two
        // nested tables, which always get at least one.
        var uiEndpointResults = extendedSimulationResult?.SimulationResult?.GetUiEndpointResults(endpointIds!, map, flushingStepResult) ?? [];
        // Each endpoint row repeats the step's total duration and its number.
        var sequenzEndpointDetailsRecords = uiEndpointResults.Select(uiEndpointResult => CreateEndPointResultRecord(uiEndpointResult, flushingStepResult?.TotalDuration, flushingStepResult?.Number)).ToList();

        var sequenzEndPointDetailTable = CreateEndPointResultRecord();
        var sequenzEndpointDetailsTable = new Table("SequenzEndPointDetailsTable", sequenzEndPointDetailTable, sequenzEndpointDetailsRecords);

        // This call also adds the step's duration to the static running total in
        // SequenzÜbersichtTableGenerator. Only GetSequenzÜbersichtTable resets that total, so the
        // Gesamtdauer shown here depends on every earlier call.
        var sequenzÜbersichtRecord = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtRecord(flushingStepResult, extendedSimulationResult, map, fließwegstring);
        var sequenzÜbersichtTable = SequenzÜbersichtTableGenerator.GetSequenzÜbersichtRecord();
        var sequenzÜbersichtTables = new Table("Übersichtstabelle", sequenzÜbersichtTable, [sequenzÜbersichtRecord]);

        var laufendeNummer = new Field("SequenzNummer", typeof(int), flushingStepResult?.Number);

        return new Record([sequenzTeilstreckenTable, sequenzEndpointDetailsTable, sequenzÜbersichtTables], [laufendeNummer]);
    }

    private Record CreateEndPointResultRecord(IUiEndpointResult? uiEndpointResult = null, TimeSpan? totalDuration = null, int? spülNummer = null)
    {
        var articleUrl = _tryGetArticleUrl(uiEndpointResult?.Component.Manufacturer, uiEndpointResult?.Component.ArticleNumber);
        var articleImage = _tryGetArticleImage(uiEndpointResult?.Component.Manufacturer, uiEndpointResult?.Component.ArticleNumber);

        var qrCodeField = new Field("QrCode", typeof(string), articleUrl);
        var articleImageField = new Field("ProductImage", typeof(Bitmap), articleImage);

        var inhaltField = new Field("Inhalt", typeof(Domaintypes.Geometrie.Volumen), uiEndpointResult?.EndpointResult.Volume);
        var spülvolumenField = new Field("Spülvolumen", typeof(Domaintypes.Hydraulik.Volumenstrom), uiEndpointResult?.EndpointResult.Volumenstrom);
        var nummerField = new Field("SpülNummer", typeof(int), spülNummer);
        // For the all-null record the null-conditional chain yields null before DynamicData is
        // indexed, so these keys are read only for real endpoints.
        var bauteilbezeichnungField = new Field("Bauteilbezeichnung", typeof(string), uiEndpointResult?.Component.DynamicData["Bauteilbezeichnung"]);
        var fließwegNummerField = new Field("FließwegNummer", typeof(string), uiEndpointResult?.Component.DynamicData["Fließwegnummer"]);

        var kurztext1Field = new Field("Kurztext1", typeof(string), uiEndpointResult?.Component.ShortText1);
        var kurztext2Field = new Field("Kurztext2", typeof(string), uiEndpointResult?.Component.ShortText2);
        var omsField = new Field("Oks", typeof(string), uiEndpointResult?.Component.DynamicData["OKS"]);

        var gesamtSpülZeitField = new Field("GesamtSpülZeit", typeof(string), totalDuration?.GetRounded());

        // The record's field order differs from the declaration order here: FließwegNummer comes
        // after Oks.
        return new Record([inhaltField, spülvolumenField, nummerField, bauteilbezeichnungField, kurztext1Field, kurztext2Field, omsField, fließwegNummerField, gesamtSpülZeitField, qrCodeField, articleImageField]);
    }
}
