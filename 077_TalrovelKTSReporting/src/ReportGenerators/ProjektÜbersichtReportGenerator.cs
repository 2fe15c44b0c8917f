/*
 * Builds the single-row "Prinzipskizze" overview table: assembly image, ThermoBox and ThermoTank
 * names, key calculation options and article links for QR codes. GenerateProjektÜbersichtTable
 * calls GetProjektÜbersichtRecord twice. Once is with the real result, giving the row. Once is
 * with all-null inputs, giving a record with the same field names and types but null values, which
 * goes in the table's second argument. The image is built only when a result is present and
 * bitmaps are enabled.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.Printing.Contracts.UniversalReportModel;
using IronSoftware.Drawing;
using Field = Talrovel.Printing.Contracts.UniversalReportModel.Field;

namespace Talrovel.KTS.Reporting.ReportGenerators;

internal static class ProjektÜbersichtReportGenerator
{
    internal static Table GenerateProjektÜbersichtTable(KtsImageGenerator ktsImageGenerator, BerechnungsErgebnis berechnungsErgebnis, TryGetRalmeriaArticleUrl tryGetRalmeriaArticleUrl, bool bitmapsErzeugen)
    {
        var firstItem = GetProjektÜbersichtRecord(ktsImageGenerator, berechnungsErgebnis, tryGetRalmeriaArticleUrl, bitmapsErzeugen);
        // Every value here is null, because all nullable accesses short-circuit. The article-URL
        // delegate is never reached, since thermoBox is null.
        var secondItem = GetProjektÜbersichtRecord(null, null, null, bitmapsErzeugen);
        var table = new Table("Prinzipskizze", secondItem, new[] { firstItem });

        return table;
    }

    /// <summary>
    /// The nullable parameters exist so the same field list can be built without data. The
    /// null-forgiving operators are only reached when berechnungsErgebnis is non-null.
    /// </summary>
    private static Record GetProjektÜbersichtRecord(KtsImageGenerator? ktsImageGenerator, BerechnungsErgebnis? berechnungsErgebnis, TryGetRalmeriaArticleUrl? tryGetRalmeriaArticleUrl, bool bitmapsErzeugen)
    {
        var thermoTank = berechnungsErgebnis?.KtsBaugruppe.ThermoTank;
        var thermoBox = berechnungsErgebnis?.KtsBaugruppe.ThermoBox;
        AnyBitmap? image = null;
        if (berechnungsErgebnis != null && bitmapsErzeugen)
        {
            image = GetImage(ktsImageGenerator!, berechnungsErgebnis);
        }
        // LINQ First throws InvalidOperationException when VerbrauchsProfile is empty. A real
        // result therefore needs at least one profile; only the null-result call skips this.
        var firstBedarfsprofil = berechnungsErgebnis?.BerechnungsOptionen.VerbrauchsProfile.First();
        // The name, reference quantity and specific demand fields use only the first profile, and
        // only when it is a ReferenzBedarfsprofil. For any other type, the cast yields null and
        // those three fields are null.
        var normiertesBedarfsprofil = firstBedarfsprofil as ReferenzBedarfsprofil;

        // The int, double and bool fields receive nullable values. In the null-input record they
        // hold null despite their declared value types.
        var fields = new[]
        {
            new Field("ThermoBoxBezeichnung", typeof(string), thermoBox?.Bezeichnung),
            new Field("ThermoTankBezeichnung", typeof(string), thermoTank?.Bezeichnung),
            new Field("AnzahlKaskadeThermoTank", typeof(int), thermoTank?.AnzahlInKaskade),
            new Field("ThermoTankVolumen", typeof(Volumen), thermoTank?.Volumen),
            new Field("BaugruppenImage", typeof(AnyBitmap), image),
            new Field("TrinkwasserErwärmer", typeof(string), thermoBox?.Bezeichnung),
            new Field("EnergieSpeicher", typeof(string), thermoTank?.Bezeichnung),
            new Field("SpitzenVolumenstromNachDin", typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), berechnungsErgebnis?.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN),
            new Field("GenutztesBedarfsprofil", typeof(string), normiertesBedarfsprofil?.Name),
            new Field("BezugsgrößeBezeichnung", typeof(string), normiertesBedarfsprofil?.BezugsgrößeBezeichnung),
            new Field("SpezifischerBedarf", typeof(double), normiertesBedarfsprofil?.SpezifischerBedarf),
            new Field("ZirkulationsVolumenstrom", typeof(Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom), berechnungsErgebnis?.BerechnungsOptionen.ZirkulationsProfil?.ZirkulationsVolumenstrom),
            new Field("LeistungWärmeErzeuger", typeof(Talrovel.Common.Domaintypes.Leistung), berechnungsErgebnis?.BerechnungsOptionen.LeistungWärmeErzeuger),
            new Field("VorlaufTemperatur", typeof(Talrovel.Common.Domaintypes.Thermodynamik.Temperatur), berechnungsErgebnis?.BerechnungsOptionen.MaximaleWärmequellenVorlaufTemperatur),
            new Field("Druckstufe", typeof(Druckstufe?), berechnungsErgebnis?.BerechnungsOptionen.ThermoTankOptionen.MaximalHeizungsseitigerBetriebsdruckInBar),
            new Field("ValidateEinströmgeschwindigkeit", typeof(bool), berechnungsErgebnis?.BerechnungsOptionen.ThermoTankOptionen.ValidateEinströmgeschwindigkeit),
            new Field("QrCodeThermoBox", typeof(string), thermoBox != null && thermoTank != null ? tryGetRalmeriaArticleUrl!(thermoBox.Produkt.DatanormLink.HerstellerId, thermoBox.Produkt.DatanormLink.ArtikelId, false) : null),
            new Field("QrCodeThermoTank", typeof(string), thermoBox != null && thermoTank != null ? tryGetRalmeriaArticleUrl!(thermoTank.Produkt.DatanormLink.HerstellerId, thermoTank.Produkt.DatanormLink.ArtikelId, false) : null)
        };

        var projektÜbersichtRecord = new Record(fields);
        return projektÜbersichtRecord;
    }

    private static AnyBitmap? GetImage(KtsImageGenerator ktsImageGenerator, BerechnungsErgebnis berechnungsErgebnis)
    {
        var optionen = berechnungsErgebnis.BerechnungsOptionen;
        // The three-way-valve flag comes from the primary-circuit options. Both assembly
        // components are passed so the generator can draw them together.
        var bitmap = BaugruppenImageGenerator.GenerateBaugruppenImage(ktsImageGenerator, optionen.PrimärkreisOptionen.MitDreiwegeVentil, optionen,
            berechnungsErgebnis.KtsBaugruppe.ThermoTank, berechnungsErgebnis.KtsBaugruppe.ThermoBox);

        return bitmap;
    }
}
