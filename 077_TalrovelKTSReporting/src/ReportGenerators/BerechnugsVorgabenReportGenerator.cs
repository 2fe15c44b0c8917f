/*
 * Builds the Berechnungsvorgaben report table from one BerechnungsOptionen object supplied at
 * construction. GenerateBerechnungsvorgabenTable calls three private builders, each producing a
 * single-row table for potable water, heating circuit or heat generator settings, and nests all
 * three in one outer record. Every builder follows the same pattern: the matching record helper
 * runs once with the stored options for the data row and once with null for a record of null
 * values that travels with the table as its field description.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.KTS.Services.Berechnung;

namespace Talrovel.KTS.Reporting.ReportGenerators
{
    public class BerechnugsVorgabenReportGenerator
    {
        /// <summary>
        /// Options read by all three record builders; set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly BerechnungsOptionen _berechnungsOptionen;

        public BerechnugsVorgabenReportGenerator(BerechnungsOptionen berechnungsOptionen)
        {
            _berechnungsOptionen = berechnungsOptionen;
        }

        /// <summary>
        /// The outer table is built without a description record and holds one record with no
        /// fields of its own, only the three nested tables in the order potable water, heating
        /// circuit, heat generator.
        /// </summary>
        public Table GenerateBerechnungsvorgabenTable()
        {
            var potableWaterParameterTable = GeneratePotableWaterParametersTable();
            var heaterCircuitParameterTable = GenerateHeaterCircuitParametersTable();
            var heatGeneratorParameterTable = GenerateHeatGeneratorParametersTable();
            var records = new List<Record>();
            var record = new Record(new[] { potableWaterParameterTable, heaterCircuitParameterTable, heatGeneratorParameterTable });
            records.Add(record);
            var berechnungsVorgabenTable = new Table("Berechnungsvorgaben", records);
            return berechnungsVorgabenTable;
        }

        private Table GeneratePotableWaterParametersTable()
        {
            const string potableWaterParameterTableName = "TrinkwasserVorgaben";
            var record = GetPotableWaterRecord(_berechnungsOptionen);
            // Passing null yields a record whose fields all hold null, supplied to the Table as
            // the field description next to the single data row.
            var fieldDescriptions = GetPotableWaterRecord(null);
            return new Table(potableWaterParameterTableName, fieldDescriptions, new[] { record });
        }

        private Table GenerateHeaterCircuitParametersTable()
        {
            const string heaterCircuitParameterTableName = "HeizungskreisVorgaben";
            var record = GetHeaterCircuitRecord(_berechnungsOptionen);
            var fieldDescriptions = GetHeaterCircuitRecord(null);
            return new Table(heaterCircuitParameterTableName, fieldDescriptions, new[] { record });
        }

        private Table GenerateHeatGeneratorParametersTable()
        {
            const string heatGeneratorParameterTableName = "WärmeErzeugerVorgaben";
            var record = GetHeatGeneratorRecord(_berechnungsOptionen);
            var fieldDescriptions = GetHeatGeneratorRecord(null);
            return new Table(heatGeneratorParameterTableName, fieldDescriptions, new[] { record });
        }

        private Record GetPotableWaterRecord(BerechnungsOptionen? berechnungsOptionen)
        {
            var record = new Record(
                new Field("PwcTemperatur", typeof(Temperatur), berechnungsOptionen?.ThermoBoxOptionen.TemperaturPWC),
                new Field("PwhTemperatur", typeof(Temperatur), berechnungsOptionen?.ThermoBoxOptionen.TemperaturPWH),
                new Field("PwhcTemperatur", typeof(Temperatur), berechnungsOptionen?.PwhCTemperatur),
                new Field("SpreizungPwhPwhC", typeof(TemperaturDifferenz), berechnungsOptionen?.ThermoBoxOptionen.TemperaturPWH - berechnungsOptionen?.PwhCTemperatur),
                new Field("PwhcVolumenstrom", typeof(Volumenstrom),
                    berechnungsOptionen?.ZirkulationsProfil == null ? Volumenstrom.Zero : _berechnungsOptionen.ZirkulationsProfil.ZirkulationsVolumenstrom),
                new Field("PwhSpitzenVolumenstrom", typeof(Volumenstrom), berechnungsOptionen?.ThermoBoxOptionen.SpitzenvolumenstromNachDIN));
            return record;
        }

        /// <summary>
        /// Four fields taken from PrimärkreisOptionen: pipe material name, summed pipe length and
        /// elbow count for supply and return, and whether a three-way valve is used.
        /// </summary>
        private Record GetHeaterCircuitRecord(BerechnungsOptionen? berechnungsOptionen)
        {
            var record = new Record(
                 new Field("WerkstoffDerRohrleitungen", typeof(string), berechnungsOptionen?.PrimärkreisOptionen.RohrartBezeichnung),
                 new Field("SummierteRohrlängeImVorUndRücklauf", typeof(Länge), berechnungsOptionen?.PrimärkreisOptionen.Rohrlänge),
                 new Field("SummierteAnzahlWinkelImVorUndRücklauf", typeof(int), berechnungsOptionen?.PrimärkreisOptionen.AnzahlWinkel),
                 new Field("DreiwegeventilZurTemperaturabhängigenEinspeisung", typeof(bool), berechnungsOptionen?.PrimärkreisOptionen.MitDreiwegeVentil));

            return record;
        }

        /// <summary>
        /// The heat generator's minimum available power and its maximum supply temperatures for
        /// normal and disinfection operation, read straight from the options.
        /// </summary>
        private Record GetHeatGeneratorRecord(BerechnungsOptionen? berechnungsOptionen)
        {
            var record = new Record(
                new Field("MinimalVerfügbareLeistung", typeof(Leistung), berechnungsOptionen?.LeistungWärmeErzeuger),
                new Field("Vorlauftemperatur", typeof(Temperatur), berechnungsOptionen?.MaximaleWärmequellenVorlaufTemperatur),
                new Field("VorlauftemperaturImDesinfektionsfall", typeof(Temperatur), berechnungsOptionen?.MaximaleWärmequellenVorlaufTemperaturDesinfektion));

            return record;
        }
    }
}
