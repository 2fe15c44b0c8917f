/*
 * Builds the one-row "ThermoTank" report table, holding the tank image, designation, cascade
 * count, volumes, dimensions and sensor distances. Drawing the image is left to a caller-supplied
 * delegate. The same record method, called with nulls, yields the typed, value-less record passed
 * as the table's second argument.
 */
using System.Collections.Generic;
using Talrovel.KTS.ObjectModel;
using Talrovel.Printing.Contracts.UniversalReportModel;
using IronSoftware.Drawing;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.KTS.Reporting.ReportGenerators;

/// <summary>
/// The caller supplies this to render a tank into a bitmap. The generator calls it only with a tank
/// that is not null.
/// </summary>
public delegate AnyBitmap ThermoTankImageGetter(ThermoTank thermoTank);

internal static class ThermoTankReportGenerator
{
    internal static Table GenerateThermoTankTable(ThermoTank thermoTank, ThermoTankImageGetter? thermoTankImageGetter, System.Globalization.CultureInfo cultureInfo)
    {
        var record = GenerateThermoTankRecord(thermoTank, thermoTankImageGetter);

        var records = new List<Record> { record };

        // With both arguments null, the getter is never called and every field, including the
        // image, is null.
        var table = new Table("ThermoTank", GenerateThermoTankRecord(null, null), records);

        return table;
    }

    private static Record GenerateThermoTankRecord(ThermoTank? thermoTank, ThermoTankImageGetter? thermoTankImageGetter)
    {
        // The image is drawn only when both a tank and a getter exist. Otherwise the image field
        // stays null and the row is still built.
        var thermoTankImage = thermoTank is not null && thermoTankImageGetter is not null
            ? thermoTankImageGetter(thermoTank)
            : null;

        var record = new Record(
            new Field("ThermoTankImage", typeof(AnyBitmap), thermoTankImage),
            new Field("Bezeichnung", typeof(string), thermoTank?.Bezeichnung),
            new Field("AnzahlInKaskade", typeof(int), thermoTank?.AnzahlInKaskade),
            new Field("Volumen", typeof(Volumen), thermoTank?.Volumen),
            new Field("BedarfsVolumen", typeof(Volumen), thermoTank?.BedarfsVolumen),
            new Field("SicherheitsZuschlagVolumen", typeof(Volumen), thermoTank?.SicherheitsZuschlagsVolumen),
            new Field("Bauhöhe", typeof(Länge), thermoTank?.Bauhöhe),
            new Field("Kippmaß", typeof(Länge), thermoTank?.Kippmass),
            new Field("Durchmesser", typeof(Durchmesser), thermoTank?.Durchmesser),
            new Field("KlöpperbodenVolumen", typeof(Volumen), thermoTank?.KlöpperbodenVolumen),
            new Field("FühlerAbstandT04", typeof(Länge), thermoTank?.AbstandTF04),
            new Field("FühlerAbstandT05", typeof(Länge), thermoTank?.AbstandTF05),
            new Field("RücklaufpufferVolumen", typeof(Volumen), thermoTank?.RücklaufPufferVolumen));

        return record;
    }
}
