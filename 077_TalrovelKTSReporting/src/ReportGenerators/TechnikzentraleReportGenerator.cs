/*
 * Turns the technical room options into a one-row "TechnikZentraleOptionen" report table. The
 * fields cover access width, ceiling height, set-up areas for the ThermoBox and ThermoTank, and
 * which set-up and access validations are switched on. One method builds both the data record and,
 * from null, a record whose fields keep their types but hold no values.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.Contracts.Options;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal static class TechnikzentraleReportGenerator
{
    public static Table GenerateTechnikzentraleTable(TechnikZentraleOptionen technikZentraleOptionen)
    {
        var technikzentraleRecord = GetTechnikZentraleRecord(technikZentraleOptionen);

        var technikZentraleTable = new Table(
            "TechnikZentraleOptionen",
            GetTechnikZentraleRecord(null),
            new[]
            {
                technikzentraleRecord
            });

        return technikZentraleTable;
    }

    private static Record GetTechnikZentraleRecord(TechnikZentraleOptionen? technikZentraleOptionen)
    {
        // Each set-up area adds two fields, width and length. The three validation flags are typed
        // bool but are null when no options are given.
        var record = new Record(
            new Field("ZugangsBreite", typeof(Länge), technikZentraleOptionen?.ZugangsBreite),
            new Field("DeckenHöhe", typeof(Länge), technikZentraleOptionen?.DeckenHöhe),
            new Field("AufstellFlächeThermoBoxBreite", typeof(Länge), technikZentraleOptionen?.AufstellflächeThermoBox.Breite),
            new Field("AufstellFlächeThermoBoxLänge", typeof(Länge), technikZentraleOptionen?.AufstellflächeThermoBox.Länge),
            new Field("AufstellFlächeThermoTankBreite", typeof(Länge), technikZentraleOptionen?.AufstellflächeThermoTank.Breite),
            new Field("AufstellFlächeThermoTankLänge", typeof(Länge), technikZentraleOptionen?.AufstellflächeThermoTank.Länge),
            new Field("IstAufstellmaßValidierungThermoBoxEnabled", typeof(bool), technikZentraleOptionen?.IstAufstellmaßValidierungThermoBoxEnabled),
            new Field("IstAufstellmaßValidierungThermoTankEnabled", typeof(bool), technikZentraleOptionen?.IstAufstellmaßValidierungThermoTankEnabled),
            new Field("IstZugangsValidierungThermoTankEnabled", typeof(bool), technikZentraleOptionen?.IstZugangsValidierungThermoTankEnabled));

        return record;
    }
}
