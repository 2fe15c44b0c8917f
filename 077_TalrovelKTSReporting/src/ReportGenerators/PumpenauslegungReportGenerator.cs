/*
 * Builds the pump section of a calculation report from a stored calculation result. The outer
 * "Pumpe" table has one record that nests two sub-tables, maximum possible output and design
 * operating point, plus the pump designation. Each sub-table is built from two records made by the
 * same method: one that fills the data row, and one passed as the table's second argument.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.KTS.Contracts.Result;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal class PumpenauslegungReportGenerator
{
    /// <summary>
    /// The result is set once in the constructor, and every record method reads from it.
    /// </summary>
    readonly BerechnungsErgebnis _berechnungsErgebnis;

    public PumpenauslegungReportGenerator(BerechnungsErgebnis berechnungsErgebnis)
    {
        _berechnungsErgebnis = berechnungsErgebnis;
    }

    public Table GeneratePumpenauslegungTable()
    {
        var betriebsPunkt = _berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt;

        var records = new List<Record>();

        // The nested tables go in the record's first argument, and the pump designation follows as
        // an ordinary field.
        var record = new Record(
            new[]
            {
                GenerateMaximalMöglicheLeistungTable(), GenerateBetriebsPunktTable(betriebsPunkt)
            },
            new Field("Pumpenbezeichnung", typeof(string), _berechnungsErgebnis.KtsBaugruppe.ThermoBox.PumpenBezeichnung));
        records.Add(record);

        var table = new Table("Pumpe", records);
        return table;
    }

    private Table GenerateMaximalMöglicheLeistungTable()
    {
        var records = new List<Record>();

        var record = GetMaximalMöglicheLeistungRecord();

        records.Add(record);

        // The second argument is made by a second call of the same method, so it carries the same
        // values as the data row.
        var maximalMöglicheLeistungTable = new Table("MaximalMöglicheLeistung", GetMaximalMöglicheLeistungRecord(), records);

        return maximalMöglicheLeistungTable;
    }

    private Table GenerateBetriebsPunktTable(BetriebsPunkt auslegungsPrimärkreisBetriebspunkt)
    {
        var records = new List<Record>();

        var record = GetBetriebsPunkRecord(auslegungsPrimärkreisBetriebspunkt);

        records.Add(record);

        // Passing null here empties only the Volumenstrom field, because the three pressure fields
        // read the stored result and not the parameter.
        var maximalMöglicheLeistungTable = new Table("Betriebspunkt", GetBetriebsPunkRecord(null), records);

        return maximalMöglicheLeistungTable;
    }

    private Record GetMaximalMöglicheLeistungRecord()
    {
        // Describes the operating point at full pump output. Device loss comes from the device
        // characteristic curve at that flow. Pipe network loss is what remains of the total loss.
        // For example, a total loss of 400 with a device loss of 150 at that flow gives 250.
        var record = new Record(
            new Field("Volumenstrom", typeof(Volumenstrom), _berechnungsErgebnis?.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom),
            new Field("GesamtDruckverlust", typeof(DruckVerlust), _berechnungsErgebnis?.PrimärkreisBetriebspunktVollePumpenleistung.DruckVerlust),
            new Field("GeraetDruckverlust", typeof(DruckVerlust), _berechnungsErgebnis?.GeraeteKennlinie.GetDruckVerlust(_berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom)),
            new Field("RohrnetzDruckVerlust", typeof(DruckVerlust), _berechnungsErgebnis?.PrimärkreisBetriebspunktVollePumpenleistung.DruckVerlust - _berechnungsErgebnis?.GeraeteKennlinie.GetDruckVerlust(_berechnungsErgebnis.PrimärkreisBetriebspunktVollePumpenleistung.Volumenstrom)));

        return record;
    }

    private Record GetBetriebsPunkRecord(BetriebsPunkt? auslegungsPrimärkreisBetriebspunkt)
    {
        // Splits the design operating point's total loss into a device part and a pipe network
        // part in the same way as the full output record. Device loss is read from the curve at
        // the design point's own flow.
        var record = new Record(
            new Field("Volumenstrom", typeof(Volumenstrom), auslegungsPrimärkreisBetriebspunkt?.Volumenstrom),
            new Field("GesamtDruckverlust", typeof(DruckVerlust), _berechnungsErgebnis?.AuslegungsPrimärkreisBetriebspunkt.DruckVerlust),
            new Field("GeraetDruckverlust", typeof(DruckVerlust), _berechnungsErgebnis?.GeraeteKennlinie.GetDruckVerlust(_berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom)),
            new Field("RohrnetzDruckverlust", typeof(DruckVerlust), _berechnungsErgebnis?.AuslegungsPrimärkreisBetriebspunkt.DruckVerlust - _berechnungsErgebnis?.GeraeteKennlinie.GetDruckVerlust(_berechnungsErgebnis.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom)));


        return record;
    }
}
