/*
 * Builds the "Summenlinie" report table. It shows the fresh water station's maximum power, the
 * peak demand, the time of that peak and the withdrawal flow, all taken from one calculation
 * result.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Contracts.Result;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal static class SummenlinieReportGenerator
{
    internal static Table GenerateSummenlinieTable(BerechnungsErgebnis berechnungsErgebnis)
    {
        var name = "Summenlinie";
        var defaultRecord = GetSummenlinieRecord(berechnungsErgebnis);

        // With null, every field keeps its declared type but has a null value, and this record is
        // passed as the table's second argument ahead of the single data row.
        var record = GetSummenlinieRecord(null);

        List<Record> records = new()
        {
            defaultRecord
        };

        var table = new Table(name, record, records);

        return table;
    }

    private static Record GetSummenlinieRecord(BerechnungsErgebnis? berechnungsErgebnis)
    {
        var record = new Record(
            new Field("MaximaleLeistungFrischwasserstation", typeof(Leistung), berechnungsErgebnis?.KtsBaugruppe.ThermoBox.MaximalEntnehmbareLeistung),
            new Field("BedarfsSpitzeAusSummenlinie", typeof(Leistung), berechnungsErgebnis?.SpitzenLeistung),
            new Field("UhrzeitSpitzenLeistung", typeof(TimeSpan), berechnungsErgebnis?.Summenlinie?.SpitzenLeistungUhrzeit),
            new Field("Volumenstrom", typeof(Volumenstrom), berechnungsErgebnis?.KtsBaugruppe.ThermoBox.EntnahmeVolumenstrom));

        return record;
    }
}
