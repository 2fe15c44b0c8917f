/*
 * Turns one calculation result into three single-row report tables: heating circuit, primary
 * circuit and secondary circuit. Each table method calls its private record builder twice, once
 * with the result for the data row and once with null for the column header row. Because both rows
 * come from the same field list, they always share column names, declared types and order. The
 * null-conditional access in the fields lets the null call yield empty values instead of throwing.
 * The class keeps no state, so the three tables can be built in any order.
 */
namespace Talrovel.KTS.Reporting.ReportGenerators
{
    using System;
    using System.Collections.Generic;

    using Talrovel.KTS.Contracts.Result;
    using Talrovel.Printing.Contracts.UniversalReportModel;

    internal class HeizungskreiseReportGenerator
    {
        /// <summary>
        /// Returns a table named "Heizungskreis" whose header row and single data row both come
        /// from GetHeizungskreisRecord, so adding or reordering a field there changes both rows
        /// together.
        /// </summary>
        internal Table GenerateHeizungskreisTable(BerechnungsErgebnis berechnungsErgebnis)
        {
            var tableName = "Heizungskreis";
            var record = GetHeizungskreisRecord(berechnungsErgebnis);
            // Passing null makes every ?. chain in the builder short-circuit to null, giving a row
            // that carries only column names and declared types.
            var columnHeaderRecord = GetHeizungskreisRecord(null);
            // The table always holds exactly one data row, built from the given result.
            var records = new List<Record> { record };
            var table = new Table(tableName, columnHeaderRecord, records);
            return table;
        }

        /// <summary>
        /// Builds nine fields, each pairing a column name, a declared type and a value read from
        /// the result.
        /// </summary>
        private Record GetHeizungskreisRecord(BerechnungsErgebnis berechnungsErgebnis)
        {
            // With a null result each whole chain, such as
            // berechnungsErgebnis?.BerechnungsOptionen.LeistungWärmeErzeuger, evaluates to null
            // without reading the inner members. TaktungWärmeErzeuger is declared as int but
            // receives a nullable value. SpreizungImSpitzenfall reuses
            // AuslegungsPrimärkreisSpreizung, the same value the Primärkreis table shows as
            // TemperaturSpreizung.
            var record = new Record(
                new Field(
                    "VorlauftemperaturWärmeErzeuger",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur),
                new Field(
                    "LeistungWärmeErzeuger",
                    typeof(Common.Domaintypes.Leistung),
                    berechnungsErgebnis?.BerechnungsOptionen.LeistungWärmeErzeuger),
                new Field(
                    "TaktungWärmeErzeuger",
                    typeof(int),
                    berechnungsErgebnis?.AnzahlTaktungen),
                new Field(
                    "NachladeZeitWärmeErzeuger",
                    typeof(TimeSpan),
                    berechnungsErgebnis?.LaufzeitErzeugerProTag),
                new Field(
                    "SpreizungImSpitzenfall",
                    typeof(Common.Domaintypes.Thermodynamik.TemperaturDifferenz),
                    berechnungsErgebnis?.AuslegungsPrimärkreisSpreizung),
                new Field(
                    "Volumenstrom",
                    typeof(Common.Domaintypes.Hydraulik.Volumenstrom),
                    berechnungsErgebnis?.HeizkreisVolumenstrom),
                new Field(
                    "VerbrauchteWärmeKapazitätZurTrinkwasserErwärmung",
                    typeof(Common.Domaintypes.Energie),
                    berechnungsErgebnis?.EnergieBedarfEntnahmenProTag),
                new Field(
                    "VerbrauchteWärmeKapazitätZurZirkulationsRückErwärmung",
                    typeof(Common.Domaintypes.Energie),
                    berechnungsErgebnis?.EnergieBedarfZirkulationProTag),
                new Field(
                    "LängsteEinzelLadung",
                    typeof(TimeSpan),
                    berechnungsErgebnis?.LängsteEinzelLadung));

            return record;
        }

        /// <summary>
        /// Builds the "Primärkreis" table the same way: a header row from a null call and one data
        /// row, both from GetPrimärkreisRecord.
        /// </summary>
        internal Table GeneratePrimärkreisTable(BerechnungsErgebnis berechnungsErgebnis)
        {
            var tableName = "Primärkreis";
            var record = this.GetPrimärkreisRecord(berechnungsErgebnis);
            var columnHeaderRecord = this.GetPrimärkreisRecord(null);
            var table = new Table(tableName, columnHeaderRecord, new List<Record> { record });

            return table;
        }

        /// <summary>
        /// Builds fifteen fields describing the primary side, mixing values taken from the
        /// ThermoBox assembly, the load curve and the calculated operating points.
        /// </summary>
        private Record GetPrimärkreisRecord(BerechnungsErgebnis berechnungsErgebnis)
        {
            // The full-pump-power operating point is read once into bp. Its flow and pressure drop
            // fill the two "Maximaler" columns, while the plain Volumenstrom and Druckverlust
            // columns come from AuslegungsPrimärkreisBetriebspunkt. bp is null for the header
            // call, and then both of its fields are null.
            var bp = berechnungsErgebnis?.PrimärkreisBetriebspunktVollePumpenleistung;
            // MitZirkulation is the one field that never becomes null, because comparing with !=
            // null turns a short-circuited chain into false. The header row therefore carries
            // false rather than an empty value, and a data row is true only when a
            // ZirkulationsProfil is set. LeistungFrischwasserstation reads Summenlinie through ?.,
            // so a missing Summenlinie gives null rather than an exception.
            var record = new Record(
                new Field(
                    "MaximaleLeistungFrischwasserstation",
                    typeof(Common.Domaintypes.Leistung),
                    berechnungsErgebnis?.KtsBaugruppe.ThermoBox.MaximalEntnehmbareLeistung),
                new Field(
                    "LeistungFrischwasserstation",
                    typeof(Common.Domaintypes.Leistung),
                    berechnungsErgebnis?.Summenlinie?.SpitzenLeistung),
                new Field(
                    "MaximalerVolumenstrom",
                    typeof(Common.Domaintypes.Hydraulik.Volumenstrom),
                    bp?.Volumenstrom),
                new Field(
                    "Volumenstrom",
                    typeof(Common.Domaintypes.Hydraulik.Volumenstrom),
                    berechnungsErgebnis?.AuslegungsPrimärkreisBetriebspunkt.Volumenstrom),
                new Field(
                    "MaximalerDruckverlust",
                    typeof(Common.Domaintypes.Thermodynamik.DruckVerlust),
                    bp?.DruckVerlust),
                new Field(
                    "Druckverlust",
                    typeof(Common.Domaintypes.Thermodynamik.DruckVerlust),
                    berechnungsErgebnis?.AuslegungsPrimärkreisBetriebspunkt.DruckVerlust),
                new Field(
                    "TemperaturSpreizung",
                    typeof(Common.Domaintypes.Thermodynamik.TemperaturDifferenz),
                    berechnungsErgebnis?.AuslegungsPrimärkreisSpreizung),
                new Field(
                    "RücklaufTemperaturImBetriebsfall",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.AuslegungsPrimärkreisRücklaufTemperatur),
                new Field(
                    "RücklaufTemperaturImSpitzenLastFall",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.PrimärkreisRücklaufTemperaturBeiSpitzenlast),
                new Field(
                    "RücklaufTemperaturImTagesmittelwert",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.PrimärkreisRücklaufTemperaturTagesmittel),
                new Field(
                    "RücklaufTemperaturBeiZirkulation",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.PrimärkreisRücklaufTemperaturBeiZirkulation),
                new Field(
                    "Nennweite",
                    typeof(int),
                    berechnungsErgebnis?.NennweitePrimarkreisRohr),
                new Field(
                    "KapazitätSpeicher",
                    typeof(Common.Domaintypes.Energie),
                    berechnungsErgebnis?.ThermotankKapazität),
                new Field(
                    "LeistungsReserve",
                    typeof(Common.Domaintypes.Verhältnis),
                    berechnungsErgebnis?.LeistungsReserve),
                new Field(
                    "MitZirkulation",
                    typeof(bool),
                    berechnungsErgebnis?.BerechnungsOptionen?.ZirkulationsProfil != null));
            return record;
        }

        /// <summary>
        /// Builds the "Sekundärkreis" table from GetSekundärkreisRecord, again with a null call for
        /// the header row and one data row.
        /// </summary>
        internal Table GenerateSekundärkreisTable(BerechnungsErgebnis berechnungsErgebnis)
        {
            var tableName = "Sekundärkreis";
            var record = this.GetSekundärkreisRecord(berechnungsErgebnis);
            var columnHeaderRecord = this.GetSekundärkreisRecord(null);
            var table = new Table(tableName, columnHeaderRecord, new List<Record> { record });

            return table;
        }

        /// <summary>
        /// Builds eleven fields for the drinking-water side. The last field repeats the
        /// MitZirkulation expression from the primary record, so both tables report the same flag.
        /// </summary>
        private Record GetSekundärkreisRecord(BerechnungsErgebnis berechnungsErgebnis)
        {
            // KumulierteEntnahmedauer is declared as int and holds whole minutes. TotalMinutes is
            // a double, and the cast to int? truncates toward zero, so 95 minutes 40 seconds
            // (95.67) becomes 95. For the header call the cast keeps null. MaximaleEntnahme takes
            // SpitzenLeistungOhneZirkulation, while BedarfsSpitzeAusSummenlinie takes
            // SpitzenLeistung, so the two columns differ by the circulation share.
            var record = new Record(
                new Field(
                    "Tageswasserbedarf",
                    typeof(Common.Domaintypes.Energie),
                    berechnungsErgebnis?.TagesEnergieBedarf),
                new Field(
                    "BedarfsSpitzeAusSummenlinie",
                    typeof(Common.Domaintypes.Leistung),
                    berechnungsErgebnis?.SpitzenLeistung),
                new Field(
                    "VsNachDin1988_300",
                    typeof(Common.Domaintypes.Hydraulik.Volumenstrom),
                    berechnungsErgebnis?.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN),
                new Field(
                    "DurchflussPwhUndPWhC",
                    typeof(Common.Domaintypes.Hydraulik.Volumenstrom),
                    berechnungsErgebnis?.KtsBaugruppe.ThermoBox.EntnahmeVolumenstrom),
                new Field(
                    "MaximaleEntnahme",
                    typeof(Common.Domaintypes.Leistung),
                    berechnungsErgebnis?.SpitzenLeistungOhneZirkulation),
                new Field(
                    "MischTemperaturPwhPwhC",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.KtsBaugruppe.ThermoBox.TemperaturSekundärEingang),
                new Field(
                    "PwhTemperaturBeiSpitzenVolumenstromDin1988_300",
                    typeof(Common.Domaintypes.Thermodynamik.Temperatur),
                    berechnungsErgebnis?.PwhTemperaturBeiSpitzenvolumenstrom),
                new Field(
                    "DruckverlustBeiSpitzendurchflussDin1988_300",
                    typeof(Common.Domaintypes.Thermodynamik.DruckVerlust),
                    berechnungsErgebnis?.SekundärseitigerDruckverlust),
                new Field(
                    "DruckverlustImZirkulationsfall",
                    typeof(Common.Domaintypes.Thermodynamik.DruckVerlust),
                    berechnungsErgebnis?.SekundärkreisDruckVerlustBeiZirkulation),
                new Field(
                    "KumulierteEntnahmedauer",
                    typeof(int),
                    (int?)berechnungsErgebnis?.KumulierteEntnahmeDauer.TotalMinutes),
                new Field(
                    "MitZirkulation",
                    typeof(bool),
                    berechnungsErgebnis?.BerechnungsOptionen?.ZirkulationsProfil != null));

            return record;
        }
    }
}
