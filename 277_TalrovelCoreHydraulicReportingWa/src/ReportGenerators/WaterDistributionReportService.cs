/*
 * Builds the rainwater report tables for open areas, for roof areas and for the runoff
 * coefficients that apply to each area. The open-area and roof methods share one path through the
 * data. They pick out the flow paths whose first section holds the matching drain type. They group
 * those drains by the area designation they carry and join each group to the area with the same
 * unique designation. They then emit one summary record per area, which holds the area's drain
 * rows in nested tables. GenerateAbflussbeiwerteTable also writes the static area totals, so those
 * properties reflect only its latest call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Ui.Wpf.Graphics;
using Table = Talrovel.Printing.Contracts.UniversalReportModel.Table;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;

/// <summary>
/// Each instance is tied to one Derivat, whose Sortiment feeds the QR code link of every drain row.
/// </summary>
public class EntwässerungsflächenReportGenerator
{
    /// <summary>
    /// Only read in CreateEntwässerungsTabellenRecord, for the product range passed to the article
    /// URL lookup.
    /// </summary>
    private readonly Derivat _derivat;

    /// <summary>
    /// These three totals are static and are set only by GenerateAbflussbeiwerteTable. All
    /// instances share them, and they stay null until that method has run once.
    /// </summary>
    public static Fläche? SummeDachFlächen { get; set; }
    public static Fläche? SummeAFaG { get; set; }
    public static Fläche? SummeFlächenGesamt { get; set; }

    public EntwässerungsflächenReportGenerator(Derivat derivat)
    {
        _derivat = derivat;
    }

    /// <summary>
    /// Returns a "Freiflächen" table with one record per open area that has matching yard drains.
    /// If no flow path has a named yard drain, it returns one zero-flow record per stored open
    /// area. The first record is a column template whose nested drain table holds a single all-null
    /// row.
    /// </summary>
    public Printing.Contracts.UniversalReportModel.Table GenerateFreiflächenTable(
        IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis, IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository,
        IReadOnlyEntwässserungsflächenCollection readableEntwässerungsflächenRepository,
        RegenwasserOptionen regenwasserOptions, ICadImageHighlightService cadImageHighlightService)
    {
        // The nested drain table uses this name in the template record and in every per-area
        // record, so each area's rows are read under the same table name.
        const string freiflächenEntwässerungsTableName = "FreiflächenEntwässerungstable";

        // Keeps only flow paths whose first section in flow direction contains a yard drain
        // (Hofablauf) that names an area, and orders them by that name. First() throws on a flow
        // path with no sections, and Single() throws when the first section holds more than one
        // Hofablauf.
        var volumenstromsAndEntwaesserungsAblaeufe = abwasserAuslegungsErgebnis.Fließwege.Select(fließweg =>
                new
                {
                    fließweg,
                    abwassersystem = fließweg.Abwassersystem
                })
            .Select(a => new
            {
                a,
                ersteTeilstreckeInFließrichtung = a.fließweg.TeilstreckenInFließrichtung.First()
            })
            .Where(a => a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<Hofablauf>().Any()).Select(a => new
            {
                a,
                hofablauf = a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<Hofablauf>().Single()
            }).Select(a => new
            {
                a,
                freiflächenbezeichnung = a.hofablauf.Merkmale.Entwässerungsflächenbezeichnung
            })
            .Where(a => a.freiflächenbezeichnung != null)
            .OrderBy(a => a.freiflächenbezeichnung)
            .Select(a => new Ablauf
            {
                Abwassersystem = a.a.a.a.abwassersystem,
                EntwässerungsAblauf = a.a.hofablauf,
                FließwegNummer = a.a.a.a.fließweg.LaufendeNummer,
                VolumenstromDerErstenTeilstrecke =
                    a.a.a.a.fließweg.TeilstreckenInFließrichtung.First() is DruckentwässerungsTeilstrecke druckentwässerungsTeilstrecke
                        ? druckentwässerungsTeilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom
                        : a.a.a.a.fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetAbwasserDaten()
                            .RegenwasserabflussQr,
                
                Medium = a.a.a.a.fließweg.Medium             
            })
            .ToArray();

        // Grouping on the drain's area designation gives one group per named open area. Each key
        // is later matched against Freifläche.EindeutigeBezeichnung.
        var volumenstormAndEntwaesserungsAblaufesByFreiflächenGruppe = volumenstromsAndEntwaesserungsAblaeufe
            .GroupBy(ablauf => ((Hofablauf)ablauf.EntwässerungsAblauf).Merkmale.Entwässerungsflächenbezeichnung).ToArray();

        // This template table has only the all-null row from CreateEntwässerungsTabellenRecord,
        // which defines the columns of the nested drain table.
        var freiflächenEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table(freiflächenEntwässerungsTableName,
            CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository,
                null));

        // Called with defaults only, so it yields the header-like record with HatFreiflächen false
        // and every value null.
        var freiflächenEntwässerungsflächeRecord = GetFreiflächenEntwässerungsflächeRecord(
            freiflächenEntwässerungsTable);

        var freiflächenRecordList = new List<Record>();

        // This branch runs only when no named yard drain was found at all. It still reports every
        // stored open area with its demand, and with zero measured flow and zero deviation.
        if (!volumenstromsAndEntwaesserungsAblaeufe.Any())
        {
            foreach (var freifläche in readableEntwässerungsflächenRepository.Freiflächen)
            {
                // The full list is passed to the image service along with the single area, so each
                // picture is drawn in relation to all open areas.
                var freiflächenInOrder =
                    readableEntwässerungsflächenRepository.Freiflächen.ToArray();

                var image = freifläche.Handle != null
                    ? cadImageHighlightService.GetFlächeImage(freifläche, freiflächenInOrder)
                    : null;

                // A coefficient id that AbflussbeiwertUtils cannot resolve, including a custom one
                // missing from the options, falls back to 1.
                var spitzenabflussbeiwert = (AbflussbeiwertUtils.TryGet(
                    freifläche.AbflussBeiwertId,
                    regenwasserOptions.CustomAbflussbeiwerte, out var cusomSpitzenAbflussbeiwert))
                    ? cusomSpitzenAbflussbeiwert.SpitzenAbflussbeiwertCs.InSiBasisEinheiten
                    : 1d;

                // The demand is computed only for an area with a known size. A null size leaves
                // the demand null in the record.
                var bedarfFreiflächeQNormal = freifläche.Fläche.HasValue
                    ? regenwasserOptions.TryBerechneGrundstückSollAbfluss(freifläche.Fläche.Value,
                        freifläche.AbflussBeiwertId)
                    : null;

                var record = GetFreiflächenEntwässerungsflächeRecord(freiflächenEntwässerungsTable,
                    true,
                    freifläche.EindeutigeBezeichnung, freifläche.Fläche, freifläche.AbflussBeiwertId,
                    spitzenabflussbeiwert, bedarfFreiflächeQNormal, Volumenstrom.Zero, Volumenstrom.Zero,
                    flächenImage: image);

                freiflächenRecordList.Add(record);
            }
        }

        // Each group yields at most one record. A group whose key matches no stored open area is
        // dropped without output.
        foreach (var freiflächenGruppe in volumenstormAndEntwaesserungsAblaufesByFreiflächenGruppe)
        {
            // The table is reset to the empty template for each area, so drain rows from the
            // previous area never carry over into this one.
            freiflächenEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table(freiflächenEntwässerungsTableName,
                CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository, null));

            var freiflächenOrGreater =
                readableEntwässerungsflächenRepository.Freiflächen
                    .ToArray();
            // SingleOrDefault throws if two stored open areas share the same unique designation.
            var relatedReadableFreifläche = readableEntwässerungsflächenRepository.Freiflächen
                .Where(df => df.EindeutigeBezeichnung == freiflächenGruppe.Key).Select(ff => ff).SingleOrDefault();
            if (relatedReadableFreifläche != null)
            {
                var freiflächenFläche = relatedReadableFreifläche.Fläche;
                var spitzenabflussbeiwertId = relatedReadableFreifläche.AbflussBeiwertId;

                var spitzenabflussbeiwert = (AbflussbeiwertUtils.TryGet(
                    spitzenabflussbeiwertId,
                    regenwasserOptions.CustomAbflussbeiwerte, out var cusomSpitzenAbflussbeiwert))
                    ? cusomSpitzenAbflussbeiwert.SpitzenAbflussbeiwertCs.InSiBasisEinheiten
                    : 1d;

                // This accumulates only the actual rainwater discharge of the non-emergency
                // drains. A drain with no actual discharge adds zero.
                var summeVolumenstromeFrei = Volumenstrom.Zero;
                var image = relatedReadableFreifläche.Handle != null
                    ? cadImageHighlightService.GetFlächeImage(relatedReadableFreifläche, freiflächenOrGreater)
                    : null;

                // Splitting on IstNotenwässerung gives at most two groups. Only the false group
                // fills the nested table and the flow sum here.
                foreach (var ablaufGruppe in freiflächenGruppe.ToArray().GroupBy(r => r.IstNotenwässerung))
                {
                    var entwaesserungsTabellenRecordFreiList = new List<Record>();

                    if (ablaufGruppe.Key == false)
                    {
                        foreach (var ablauf in ablaufGruppe)
                        {
                            // For example, two drains with actual flows of 2.0 and 1.5 l/s give a
                            // sum of 3.5 l/s.
                            summeVolumenstromeFrei += ablauf.EntwässerungsAblauf.RegenwasserIstAbfluss ?? Volumenstrom.Zero;
                            entwaesserungsTabellenRecordFreiList.Add(CreateEntwässerungsTabellenRecord(
                                materialRepository,
                                manufacturerRepository, image, ablauf, ablaufGruppe.Key));
                        }

                        // Replaces the empty template with this area's drain rows. If the area has
                        // only emergency drains, the template stays in place.
                        freiflächenEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table(
                            freiflächenEntwässerungsTableName, entwaesserungsTabellenRecordFreiList);
                    }
                }

                var bedarfFreiflächeQNormal = freiflächenFläche.HasValue
                    ? regenwasserOptions.TryBerechneGrundstückSollAbfluss(freiflächenFläche.Value,
                        spitzenabflussbeiwertId)
                    : null;

                // The deviation is the measured sum minus the demand. With a sum of 3.5 l/s and a
                // demand of 4.0 l/s it is −0.5 l/s, so a negative value means the drains fall
                // short. It stays null when the demand could not be computed.
                var abweichungQNormal = bedarfFreiflächeQNormal != null
                    ? summeVolumenstromeFrei - bedarfFreiflächeQNormal
                    : null;

                var freiflächenRecordFrei = GetFreiflächenEntwässerungsflächeRecord(
                    freiflächenEntwässerungsTable, true,
                    freiflächenGruppe.Key, freiflächenFläche, spitzenabflussbeiwertId, spitzenabflussbeiwert,
                    bedarfFreiflächeQNormal, summeVolumenstromeFrei, abweichungQNormal, flächenImage: image);
                freiflächenRecordList.Add(freiflächenRecordFrei);
            }
        }

        // If no area record was produced, the table carries only the template record. Otherwise
        // the per-area records follow it.
        return !freiflächenRecordList.Any()
            ? new Printing.Contracts.UniversalReportModel.Table("Freiflächen", freiflächenEntwässerungsflächeRecord)
            : new Printing.Contracts.UniversalReportModel.Table("Freiflächen", freiflächenEntwässerungsflächeRecord,
                freiflächenRecordList);
    }

    /// <summary>
    /// Builds one open-area record that carries the given drain table. With only the table
    /// argument, every other field takes its default, which gives the template record.
    /// </summary>
    private static Record GetFreiflächenEntwässerungsflächeRecord(
        Printing.Contracts.UniversalReportModel.Table freiflächenEntwässerungsTable,
        bool hatFreifläche = false,
        string? freiflächenGruppenKey = null,
        Fläche? freiflächeFläche = null,
        string? spitzenabflussbeiwertId = null,
        double? spitzenabflussbeiwert = null,
        Volumenstrom? bedarfFreiflächeQNormal = null,
        Volumenstrom? summeAblaufQNormal = null,
        Volumenstrom? abweichungQNormal = null,
        Bitmap? flächenImage = null)
    {
        // The drain table is handed to the record ahead of the fields, so every area record
        // carries its own drain rows.
        return new Record(
            new[]
            {
                freiflächenEntwässerungsTable
            },
            new Field("HatFreiflächen", typeof(bool), hatFreifläche),
            new Field("FreiflächenName", typeof(string), freiflächenGruppenKey),
            new Field("Freifläche",
                typeof(Fläche), freiflächeFläche),
            new Field("SpitzenabflussbeiwertId",
                typeof(string), spitzenabflussbeiwertId),
            new Field("Spitzenabflussbeiwert",
                typeof(double), spitzenabflussbeiwert),
            new Field("FlächenBitmap",
                typeof(Bitmap), flächenImage),
            new Field("BedarfFreiflächeQNormal",
                typeof(Volumenstrom), bedarfFreiflächeQNormal),
            new Field("SummeAblaufQNormal",
                typeof(Volumenstrom), summeAblaufQNormal),
            new Field("AbweichungQNormal",
                typeof(Volumenstrom), abweichungQNormal)
        );
    }


    /// <summary>
    /// Static. It lists every drainage area whose coefficient id resolves, plus placeholder rows
    /// for missing main groups 1 to 3, sorted by main group number. As a side effect it sets the
    /// three static area totals.
    /// </summary>
    public static Printing.Contracts.UniversalReportModel.Table GenerateAbflussbeiwerteTable(
        AbwasserOptionen abwasserOptions,
        IReadOnlyEntwässserungsflächenCollection readableEntwässerungsflächenRepository)
    {
        var freiflächenRecordList = new List<Record>();
        var absoluteFreiflächenList = new List<Freifläche>();


        // Iterates all drainage areas, not just open areas. Areas whose coefficient id cannot be
        // resolved are left out of the list but still count toward SummeFlächenGesamt.
        foreach (var fl in readableEntwässerungsflächenRepository.Entwässerungsflächen)
        {
            if (AbflussbeiwertUtils.TryGet(fl.AbflussBeiwertId,
                    abwasserOptions.DimensioningOptions.RegenwasserOptionen.CustomAbflussbeiwerte,
                    out var abflussbeiwert))
            {
                var freiflächenBezeichnung = abflussbeiwert.HauptGruppenName;
                var freiflächenHauptGruppeNummer = abflussbeiwert.HauptGruppenId;
                var freiflächenHauptGruppeAnzeigeName = GetHauptGruppenAnzeigeName(abflussbeiwert.HauptGruppenId);
                var freiflächenGruppeName = fl.AbflussBeiwertId;
                var freiflächeSpitzenabflussbeiwert = abflussbeiwert.SpitzenAbflussbeiwertCs.Value;
                var freiflächeFläche = fl.Fläche;

                // The area's coefficient id is used as the group name. Its unique designation is
                // carried along as the last argument.
                var freifläche = new Freifläche(freiflächenBezeichnung, freiflächenHauptGruppeNummer,
                    freiflächenHauptGruppeAnzeigeName, freiflächenGruppeName, freiflächeSpitzenabflussbeiwert,
                    freiflächeFläche, fl.EindeutigeBezeichnung);

                absoluteFreiflächenList.Add(freifläche);
            }
        }

        // Ensures main groups 1, 2 and 3 each appear at least once, so the report always shows all
        // three groups.
        ComplementMainGroupsIfNecessary(absoluteFreiflächenList);

        // OrderBy is a stable sort, so entries within one main group keep their order from the
        // repository, and any appended placeholders come last within their group.
        var freiflächenOrderedByHauptGruppenNummer =
            absoluteFreiflächenList.OrderBy(f => f.HauptGruppenNummer).ToArray();

        // These value-less fields define the columns of the table and are passed as its first
        // record.
        var entwässerungsFlächenAbflussbeiwerteFields = new[]
        {
            new Field("AbflussbeiwertBezeichnung", typeof(string)),
            new Field("Fläche", typeof(Fläche)),
            new Field("ReduzierteFläche", typeof(Fläche)),
            new Field("Spitzenabflussbeiwert", typeof(double)),
            new Field("BeiwertHauptGruppe", typeof(string)),
            new Field("BeiwertGruppe", typeof(string)),
            new Field("HauptGruppenNummer", typeof(int))
        };

        var entwässerungsFlächenAbflussbeiwerteRecord = new Record(entwässerungsFlächenAbflussbeiwerteFields);

        // One row per entry, placeholders included. A placeholder shows null area and null
        // coefficient.
        foreach (var fl in freiflächenOrderedByHauptGruppenNummer)
        {
            var entwässerungsFlächenAbflussbeiwerteRecord2 = new Record(
                new Field("AbflussbeiwertBezeichnung", typeof(string), fl.FlächenBezeichnung),
                new Field("Fläche", typeof(Fläche), fl.Fläche),
                new Field("ReduzierteFläche", typeof(Fläche), fl.ReduzierteFläche),
                new Field("Spitzenabflussbeiwert", typeof(double), fl.SpitzenAbflussBeiwert),
                new Field("BeiwertHauptGruppe", typeof(string), fl.HauptGruppenDisplayName),
                new Field("BeiwertGruppe", typeof(string), fl.GruppenDisplayName),
                new Field("HauptGruppenNummer", typeof(int), fl.HauptGruppenNummer)
            );
            freiflächenRecordList.Add(entwässerungsFlächenAbflussbeiwerteRecord2);
        }

        // The total roof area treats an area of unknown size as zero.
        SummeDachFlächen = readableEntwässerungsflächenRepository.Dachflächen.Select(fl => fl.Fläche)
            .Sum(z => z ?? Fläche.Zero);

        // Placeholder rows have a null area and are filtered out here. Only real areas in main
        // group 3 contribute.
        var summeWenigerAbflussbeiwert3 = freiflächenOrderedByHauptGruppenNummer
            .Where(fl => fl.HauptGruppenNummer == 3 && fl.Fläche != null)
            .Select(fl => fl.Fläche)
            .Sum(z => z ?? Fläche.Zero);

        // The total runs over all drainage areas, including those whose coefficient id did not
        // resolve.
        SummeFlächenGesamt = readableEntwässerungsflächenRepository.Entwässerungsflächen
            .Select(fl => fl.Fläche).Sum(z => z ?? Fläche.Zero);

        // SummeAFaG is the total area minus the group-3 areas. For example, 500 m² in total with
        // 120 m² in group 3 gives 380 m².
        SummeAFaG = SummeFlächenGesamt - summeWenigerAbflussbeiwert3;

        return new Printing.Contracts.UniversalReportModel.Table("EntwässerungsflächenAbflussbeiwerte",
            entwässerungsFlächenAbflussbeiwerteRecord, freiflächenRecordList);
    }

    /// <summary>
    /// Returns a "Dachflächen" table with one record per roof area that has named roof drains. Each
    /// record holds two nested tables, one for normal drainage and one for emergency drainage. If
    /// no flow path has a named roof drain, every stored roof area is listed with zero flows.
    /// </summary>
    public Printing.Contracts.UniversalReportModel.Table GenerateDachflächenTable(IReadOnlyEntwässserungsflächenCollection readableEntwässerungsflächenRepository,
        IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis, RegenwasserOptionen regenwasserOptions, IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository, ICadImageHighlightService cadImageHighlightService)
    {
        // This mirrors the open-area selection, but it uses DachEntwässerungsObjekt and its
        // DachablaufMerkmale. It also records each drain's water backup height, taking zero when
        // TryGetStauhöhe yields nothing.
        var volumenstromsAndEntwaesserungsAblaeufe = abwasserAuslegungsErgebnis.Fließwege.Select(fließweg =>
                new
                {
                    fließweg,
                    abwassersystem = fließweg.Abwassersystem
                })
            .Select(a => new
            {
                a,
                ersteTeilstreckeInFließrichtung = a.fließweg.TeilstreckenInFließrichtung.First()
            })
            .Where(a => a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<DachEntwässerungsObjekt>().Any()).Select(
                a => new
                {
                    a,
                    hofablauf = a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<DachEntwässerungsObjekt>().Single()
                }).Select(
                a => new
                {
                    a,
                    dachflächenbezeichnung = a.hofablauf.DachablaufMerkmale.Entwässerungsflächenbezeichnung
                })
            .Where(a => a.dachflächenbezeichnung != null)
            .OrderBy(a => a.dachflächenbezeichnung)
            .Select(a => new Ablauf
            {
                Abwassersystem = a.a.a.a.abwassersystem,
                EntwässerungsAblauf = a.a.hofablauf,
                FließwegNummer = a.a.a.a.fließweg.LaufendeNummer,
                VolumenstromDerErstenTeilstrecke =
                    a.a.a.a.fließweg.TeilstreckenInFließrichtung.First() is DruckentwässerungsTeilstrecke
                        druckentwässerungsTeilstrecke
                        ? druckentwässerungsTeilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten()
                            .Volumenstrom
                        : a.a.a.a.fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetAbwasserDaten()
                            .RegenwasserabflussQr,
                VorhandeneStauhöhe = a.a.hofablauf.TryGetStauhöhe() ?? Länge.Zero,
                Medium = a.a.a.a.fließweg.Medium

            })
            .ToArray();

        // Groups roof drains by the roof area designation they carry. Each key is later matched
        // against Dachfläche.EindeutigeBezeichnung.
        var volumenstormAndEntwaesserungsAblaufesByDachflächenGruppe = volumenstromsAndEntwaesserungsAblaeufe
            .GroupBy(ablauf => ((DachEntwässerungsObjekt)ablauf.EntwässerungsAblauf).DachablaufMerkmale.Entwässerungsflächenbezeichnung).ToArray();

        // Both nested tables start as single-row templates. They are used for the template record
        // and for any area lacking drains of one kind.
        var notEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table("NotEntwässerungstable",
            CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository, null));

        var normalEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table("NormalEntwässerungstable",
            CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository, null));

        // Defaults only, so this is the template record with HatDachflächen false and null values.
        var dachflächenEntwässerungsflächeRecord = GetDachflächenRecord(normalEntwässerungsTable,
            notEntwässerungsTable);

        var dachflächenRecordList = new List<Record>();

        // This fallback runs only when no named roof drain exists. Measured sums are zero, so each
        // deviation comes out as the negated demand.
        if (!volumenstromsAndEntwaesserungsAblaeufe.Any())
        {
            foreach (var dachfläche in readableEntwässerungsflächenRepository.Dachflächen)
            {
                var dachflächeInOrder =
                    readableEntwässerungsflächenRepository.Dachflächen.ToArray();

                var image = dachfläche.Handle != null
                    ? cadImageHighlightService.GetFlächeImage(dachfläche, dachflächeInOrder)
                    : null;

                var spitzenabflussbeiwertId = dachfläche.AbflussBeiwertId;
                var spitzenabflussbeiwert = (AbflussbeiwertUtils.TryGet(
                    dachfläche.AbflussBeiwertId,
                    regenwasserOptions.CustomAbflussbeiwerte, out var cusomSpitzenAbflussbeiwert))
                    ? cusomSpitzenAbflussbeiwert.SpitzenAbflussbeiwertCs.InSiBasisEinheiten
                    : 1d;

                // Without drains there is no measured backup height, so both maxima are zero.
                var stauhöhe = Länge.Zero;
                var stauhöheNot = Länge.Zero;

                // With no emergency backup height, this total equals the area's normal backup
                // height. For example, 0 + 20 mm gives 20 mm.
                var anstauringHöhe = stauhöheNot + dachfläche.StauhöheNormal;
                // The remaining margin is the permitted maximum minus the total. For example, 100
                // mm − 20 mm gives 80 mm.
                var anstauringHöheNot = dachfläche.MaximalZulässigeStauhöhe - anstauringHöhe;

                var bemessungsvolumenstromDf =
                    dachfläche.Fläche.HasValue
                        ? regenwasserOptions.TryBerechneDachSollAbfluss(dachfläche.Fläche.Value,
                            spitzenabflussbeiwertId)
                        : null;

                // The emergency demand also depends on the options' IstNotentwässerungsSchutz
                // flag, which is passed straight through.
                var bemessungsvolumenstromDfNot =
                    dachfläche.Fläche.HasValue
                        ? regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(dachfläche.Fläche.Value,
                            spitzenabflussbeiwertId,
                            regenwasserOptions.IstNotentwässerungsSchutz)
                        : null;

                var summeVolumenstromeDfEntw = Volumenstrom.Zero;
                var summeVolumenstromeDfNotEntw = Volumenstrom.Zero;

                var summeAbweichungEntw = bemessungsvolumenstromDf != null
                    ? summeVolumenstromeDfEntw - bemessungsvolumenstromDf
                    : null;

                var summeAbweichungNotEntw = bemessungsvolumenstromDfNot != null
                    ? summeVolumenstromeDfNotEntw - bemessungsvolumenstromDfNot
                    : null;

                // The arguments are positional. StauhöheNormal fills the "Anstauring" field, the
                // computed total fills "Gesamt", the permitted maximum fills "MaxZulStauhöhe" and
                // the margin fills "Sicherheit".
                var record = GetDachflächenRecord(normalEntwässerungsTable, notEntwässerungsTable,
                    true,
                    dachfläche.EindeutigeBezeichnung, dachfläche.Fläche, dachfläche.AbflussBeiwertId,
                    spitzenabflussbeiwert, stauhöhe, stauhöheNot, dachfläche.StauhöheNormal,
                    anstauringHöhe, dachfläche.MaximalZulässigeStauhöhe,
                    anstauringHöheNot, bemessungsvolumenstromDf, bemessungsvolumenstromDfNot,
                    summeVolumenstromeDfEntw,
                    summeVolumenstromeDfNotEntw, summeAbweichungEntw, summeAbweichungNotEntw, image);

                dachflächenRecordList.Add(record);
            }
        }

        // Each group yields at most one record. A group with no matching stored roof area produces
        // nothing.
        foreach (var dachflächenGruppe in volumenstormAndEntwaesserungsAblaufesByDachflächenGruppe)
        {
            // Both nested tables are reset per area, so one area's drain rows cannot leak into the
            // next area's record.
            notEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table("NotEntwässerungstable",
                CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository, null));

            normalEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table("NormalEntwässerungstable",
                CreateEntwässerungsTabellenRecord(materialRepository, manufacturerRepository, null));

            var dachFlächenOrGreater =
                readableEntwässerungsflächenRepository.Dachflächen
                    .ToArray();
            // SingleOrDefault throws if two stored roof areas share the same unique designation.
            var relatedReadableDachfläche = readableEntwässerungsflächenRepository.Dachflächen
                .Where(df => df.EindeutigeBezeichnung == dachflächenGruppe.Key).Select(ff => ff).SingleOrDefault();
            if (relatedReadableDachfläche != null)
            {
                var dachflächenFläche = relatedReadableDachfläche.Fläche;
                var spitzenabflussbeiwertId = relatedReadableDachfläche.AbflussBeiwertId;

                var spitzenabflussbeiwert = (AbflussbeiwertUtils.TryGet(
                    spitzenabflussbeiwertId,
                    regenwasserOptions.CustomAbflussbeiwerte, out var cusomSpitzenAbflussbeiwert))
                    ? cusomSpitzenAbflussbeiwert.SpitzenAbflussbeiwertCs.InSiBasisEinheiten
                    : 1d;

                // These four accumulators start at zero for each area. The maxima therefore never
                // go below zero.
                var maximaleStauhöheNormalentwässerung = Länge.Zero;
                var maximaleStauhöheNotentwässerung = Länge.Zero;
                var summeVolumenstromeDfEntw = Volumenstrom.Zero;
                var summeVolumenstromeDfNotEntw = Volumenstrom.Zero;
                var image = relatedReadableDachfläche.Handle != null
                    ? cadImageHighlightService.GetFlächeImage(relatedReadableDachfläche, dachFlächenOrGreater)
                    : null;

                // Splitting on IstNotenwässerung gives at most two groups. Each group fills its
                // own nested table, its own flow sum and its own maximum backup height.
                foreach (var ablaufGruppe in dachflächenGruppe.ToArray().GroupBy(r => r.IstNotenwässerung))
                {
                    var entwaesserungsTabellenRecordNotEntwList = new List<Record>();
                    var entwaesserungsTabellenRecordNormalEntwList = new List<Record>();

                    if (ablaufGruppe.Key)
                    {
                        foreach (var ablauf in ablaufGruppe)
                        {
                            // This keeps the largest backup height among the emergency drains. For
                            // example, drains at 30 mm and 45 mm leave 45 mm.
                            if (ablauf.VorhandeneStauhöhe != null &&
                                ablauf.VorhandeneStauhöhe.Value > maximaleStauhöheNotentwässerung)
                            {
                                maximaleStauhöheNotentwässerung = ablauf.VorhandeneStauhöhe.Value;
                            }

                            // A drain with no actual rainwater discharge adds zero to the
                            // emergency sum.
                            summeVolumenstromeDfNotEntw += ablauf.EntwässerungsAblauf.RegenwasserIstAbfluss ?? Volumenstrom.Zero;
                            entwaesserungsTabellenRecordNotEntwList.Add(CreateEntwässerungsTabellenRecord(
                                materialRepository,
                                manufacturerRepository, image, ablauf, ablaufGruppe.Key));
                        }
                        notEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table(
                            "NotEntwässerungstable", entwaesserungsTabellenRecordNotEntwList);
                    }
                    else
                    {
                        // The normal group replaces normalEntwässerungsTable only when it contains
                        // at least one drain. Otherwise the template stays.
                        foreach (var ablauf in ablaufGruppe)
                        {
                            // VorhandeneStauhöhe was set with a zero fallback in the selection
                            // above, so it is never null for roof drains here.
                            if (ablauf.VorhandeneStauhöhe!.Value > maximaleStauhöheNormalentwässerung)
                            {
                                maximaleStauhöheNormalentwässerung = ablauf.VorhandeneStauhöhe.Value;
                            }

                            summeVolumenstromeDfEntw += ablauf.EntwässerungsAblauf.RegenwasserIstAbfluss ?? Volumenstrom.Zero;
                            entwaesserungsTabellenRecordNormalEntwList.Add(CreateEntwässerungsTabellenRecord(
                                materialRepository,
                                manufacturerRepository, image, ablauf, ablaufGruppe.Key));
                        }     
                        normalEntwässerungsTable = new Printing.Contracts.UniversalReportModel.Table(
                            "NormalEntwässerungstable", entwaesserungsTabellenRecordNormalEntwList);
                    }
                }
               
                // The total height adds the highest emergency backup height to the area's normal
                // backup height. For example, 45 mm + 20 mm gives 65 mm.
                var anstauringHöhe = maximaleStauhöheNotentwässerung + relatedReadableDachfläche.StauhöheNormal;
                // The margin left under the permitted maximum: with 100 mm allowed and a 65 mm
                // total, this is 35 mm. It can be negative when the total exceeds the limit.
                var maxZulStauhöhe = relatedReadableDachfläche.MaximalZulässigeStauhöhe - anstauringHöhe;

                // Both demands are computed only for an area with a known size. Otherwise they and
                // their deviations stay null.
                var bemessungsvolumenstromDf =
                    dachflächenFläche.HasValue
                        ? regenwasserOptions.TryBerechneDachSollAbfluss(dachflächenFläche.Value,
                            spitzenabflussbeiwertId)
                        : null;


                var bemessungsvolumenstromDfNot =
                    dachflächenFläche.HasValue
                        ? regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(dachflächenFläche.Value,
                            spitzenabflussbeiwertId,
                            regenwasserOptions.IstNotentwässerungsSchutz)
                        : null;

                // Each deviation is the measured sum minus its demand. A negative value means the
                // drains deliver less than required.
                var summeAbweichungEntw = bemessungsvolumenstromDf != null
                    ? summeVolumenstromeDfEntw - bemessungsvolumenstromDf
                    : null;

                var summeAbweichungNotEntw = bemessungsvolumenstromDfNot != null
                    ? summeVolumenstromeDfNotEntw - bemessungsvolumenstromDfNot
                    : null;

                // The field mapping matches the fallback branch: the highest normal and emergency
                // backup heights come first, then StauhöheNormal, the total, the permitted maximum
                // and the margin.
                var dachflächenRecord = GetDachflächenRecord(normalEntwässerungsTable!, notEntwässerungsTable,
                    true,
                    dachflächenGruppe.Key, dachflächenFläche, spitzenabflussbeiwertId,
                    spitzenabflussbeiwert, maximaleStauhöheNormalentwässerung, maximaleStauhöheNotentwässerung,
                    relatedReadableDachfläche.StauhöheNormal, anstauringHöhe, relatedReadableDachfläche.MaximalZulässigeStauhöhe,
                    maxZulStauhöhe, bemessungsvolumenstromDf, bemessungsvolumenstromDfNot, summeVolumenstromeDfEntw,
                    summeVolumenstromeDfNotEntw, summeAbweichungEntw,
                    summeAbweichungNotEntw, image);

                dachflächenRecordList.Add(dachflächenRecord);
            }
        }
        // Unlike the open-area table, the template record is followed by the list even when that
        // list is empty.
        return new Printing.Contracts.UniversalReportModel.Table("Dachflächen",
                dachflächenEntwässerungsflächeRecord,
                dachflächenRecordList);
    }

    /// <summary>
    /// Builds one roof area record that carries the normal and emergency drain tables in that
    /// order. Every other argument defaults to null, or false for the flag, so calling it with only
    /// the tables gives the template record.
    /// </summary>
    private static Record GetDachflächenRecord(
        Printing.Contracts.UniversalReportModel.Table normalEntwässerungsTable,
        Printing.Contracts.UniversalReportModel.Table notEntwässerungsTable,
        bool hatDachflächen = false,
        string? dachflächenGruppeKey = null,
        Fläche? dachflächeFläche = null,
        string? spitzenabflussbeiwertId = null,
        double? spitzenabflussbeiwert = null,
        Länge? maximaleStauhöheNormalentwässerung = null,
        Länge? maximaleStauhöheNotentwässerung = null,
        Länge? anstauringHöhe = null,
        Länge? gesamt = null,
        Länge? maxZulAusDachfläche = null,
        Länge? sicherheit = null,
        Volumenstrom? bedarfDachflächeQNormal = null,
        Volumenstrom? bedarfDachflächeQNot = null,
        Volumenstrom? summeAblaufQNormal = null,
        Volumenstrom? summeAblaufQNot = null,
        Volumenstrom? abweichungQNormal = null,
        Volumenstrom? abweichungQNot = null,
        Bitmap? flächenImage = null)
    {
        // The two tables are handed to the record ahead of the fields, normal drainage first and
        // emergency drainage second.
        return new Record(
            new[]
            {
                normalEntwässerungsTable, notEntwässerungsTable
            },
            new Field("HatDachflächen", typeof(bool), hatDachflächen),
            new Field("DachflächenName", typeof(string), dachflächenGruppeKey),
            new Field("Dachfläche",
                typeof(Fläche), dachflächeFläche),
            new Field("SpitzenabflussbeiwertId",
                typeof(string), spitzenabflussbeiwertId),
            new Field("Spitzenabflussbeiwert",
                typeof(double), spitzenabflussbeiwert),
            new Field("FlächenImage",
                typeof(Bitmap), flächenImage),
            new Field("StauhöheNormalentwässerung",
                typeof(Länge), maximaleStauhöheNormalentwässerung),
            new Field("StauhöheNotentwässerung",
                typeof(Länge), maximaleStauhöheNotentwässerung),
            new Field("Anstauring",
                typeof(Länge), anstauringHöhe),
            new Field("Gesamt",
                typeof(Länge), gesamt),
            new Field("MaxZulStauhöhe",
                typeof(Länge), maxZulAusDachfläche),
            new Field("Sicherheit",
                typeof(Länge), sicherheit),
            new Field("BedarfDachflächeQNormal",
                typeof(Volumenstrom), bedarfDachflächeQNormal),
            new Field("BedarfDachflächeQNot",
                typeof(Volumenstrom), bedarfDachflächeQNot),
            new Field("SummeAblaufQNormal",
                typeof(Volumenstrom), summeAblaufQNormal),
            new Field("SummeAblaufQNot",
                typeof(Volumenstrom), summeAblaufQNot),
            new Field("AbweichungQNormal",
                typeof(Volumenstrom), abweichungQNormal),
            new Field("AbweichungQNot",
                typeof(Volumenstrom), abweichungQNot)
        );
    }

    /// <summary>
    /// Builds one drain row. With no drain given, every value is null and the row serves only as
    /// the column template of a nested table. Otherwise it fills product text, image and QR link
    /// from the drain's product article, along with the drain's flows, its system and flow path
    /// numbers, and the area image passed in.
    /// </summary>
    private Record CreateEntwässerungsTabellenRecord(IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository, Bitmap? flächenImage,
        Ablauf? ablauf = null,
        bool? istNotentwässerung = null
    )
    {
        var systemNummer = ablauf?.Abwassersystem.Nummer;

        var entwässerungsablauf = ablauf?.EntwässerungsAblauf;

        // The article lookup runs only when the drain has a product. It uses the product's
        // Datanorm link converted to an article link, and a failed lookup leaves all product
        // fields null.
        var productArticle = entwässerungsablauf?.Produkt != null
            ? materialRepository.TryGetArticle(entwässerungsablauf.Produkt.DatanormLink.ToArticleLink())
            : null;

        var kurztext1 = productArticle?.ShortText1;
        var kurztext2 = productArticle?.ShortText2;
        var istAbfluss = entwässerungsablauf?.RegenwasserIstAbfluss;
        var sollAbfluss = entwässerungsablauf?.RegenwasserSollAbfluss;
        var fließwegNummer = ablauf?.FließwegNummer;
        // The product image is fetched only when an article was found, and is converted to a PNG
        // with a transparent background.
        var image = productArticle != null
            ? ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(
                materialRepository.TryGetImage(productArticle.ArticleLink))
            : null;

        // Null marks the template row. A true flag gives "Notentwässerung", and false or null
        // gives "Normalentwässerung".
        var tabellenTyp = ablauf == null ? null : istNotentwässerung is true ? "Notentwässerung" : "Normalentwässerung";
        
        var productManufacturer = (string?)null;
        // The manufacturer id is looked up only for a found article. With no article, the QR
        // lookup gets null for both manufacturer and article number.
        if (productArticle is not null)
        {
            var manufacturer = manufacturerRepository.TryGetManufacturer(productArticle.ArticleLink.ManufacturerId);
            productManufacturer = manufacturer.ManufacturerId;
        }
        var productArticleNumber = productArticle?.ArticleLink.ArticleNumber;
        var sortiment = _derivat.Sortiment;

        // The field names and types are the same in the template row and in the drain rows, so
        // every row of a nested table has the same columns.
        return new Record(
            new Field("Tabellentyp", typeof(string), tabellenTyp),
            new Field("SystemNummer", typeof(int), systemNummer),
            new Field("FließwegNummer", typeof(int), fließwegNummer),
            new Field("Kurztext1", typeof(string), kurztext1),
            new Field("Kurztext2", typeof(string), kurztext2),
            new Field("Produktbild", typeof(Bitmap), image),
            new Field("IstAbfluss", typeof(Volumenstrom), istAbfluss),
            new Field("SollAbfluss", typeof(Volumenstrom), sollAbfluss),
            new Field("QRCode", typeof(string),
                WasteWaterReportGenerator.TryGetArticleUrl(productManufacturer, productArticleNumber, sortiment)),
            new Field("FlächenBitmap", typeof(Bitmap), flächenImage)
        );
    }


    /// <summary>
    /// For each of main groups 1, 2 and 3 that no entry uses, it appends one placeholder. For
    /// example, a list holding only group 2 entries gains placeholders for groups 1 and 3.
    /// </summary>
    private static void ComplementMainGroupsIfNecessary(List<Freifläche> freiflächenHelperListe)
    {
        if (freiflächenHelperListe.All(f => f.HauptGruppenNummer != 1))
        {
            freiflächenHelperListe.Add(GetDummyAreaOfTypeOfMissingMainGroup(1));
        }

        if (freiflächenHelperListe.All(f => f.HauptGruppenNummer != 2))
        {
            freiflächenHelperListe.Add(GetDummyAreaOfTypeOfMissingMainGroup(2));
        }

        if (freiflächenHelperListe.All(f => f.HauptGruppenNummer != 3))
        {
            freiflächenHelperListe.Add(GetDummyAreaOfTypeOfMissingMainGroup(3));
        }
    }

    /// <summary>
    /// The placeholder uses "Dummy" as both its group name and its designation, with no coefficient
    /// and no area. It therefore adds nothing to the area sums computed from the list.
    /// </summary>
    private static Freifläche GetDummyAreaOfTypeOfMissingMainGroup(int hauptGruppenNummer)
    {
        var hauptGruppe = AbflussbeiwertUtils.GetAbflussbeiwertHauptGruppe(hauptGruppenNummer);
        var hauptGruppenAnzeigeName = GetHauptGruppenAnzeigeName(hauptGruppenNummer);

        return new Freifläche(hauptGruppe.Name, hauptGruppenNummer, hauptGruppenAnzeigeName, "Dummy", null, null, "Dummy");
    }

    /// <summary>
    /// Prefixes the main group's name with its number and a period. Group 2, for example, is shown
    /// as "2. " followed by that group's name.
    /// </summary>
    private static string GetHauptGruppenAnzeigeName(int hauptGruppenNummer)
    {
        var hauptGruppe = AbflussbeiwertUtils.GetAbflussbeiwertHauptGruppe(hauptGruppenNummer);
        return $"{hauptGruppenNummer}. {hauptGruppe.Name}";
    }
}
