/*
 * Builds a nested report table of simultaneity data for a waste-water design result, with one
 * record per foul-water system and an inner table of rows in each. For every system, each
 * foul-water flow path is turned into at most one instance of this class, one per drainage object.
 * These instances are sorted and grouped by discharge-coefficient id, component description and
 * connection value, and each group becomes one row with a count and a summed connection value. The
 * class has two roles: its static methods drive the report, and its privately constructed
 * instances are the per-flow-path row model that the grouping works on. Whenever a table has no
 * rows, an all-null record from GetSchemaRecord supplies the column names and types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Material.Contracts;
using Talrovel.Printing.Contracts;
using UniversalField = Talrovel.Printing.Contracts.UniversalReportModel.Field;

using UniversalRecord =
Talrovel.Printing.Contracts.UniversalReportModel.Record;

using UniversalTable = Talrovel.Printing.Contracts.UniversalReportModel.Table;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
    /// <summary>
    ///     Die Klasse generiert eine Gleichzeitigkeit, die unabhängig von einem Teilstreckenknoten
    ///     aus der Sicht eines Abwasser-Anschluss-Bauteils berechnet wird.
    /// </summary>
    public class GleichzeitigkeitReportGenerator
    {
        /// <summary>
        /// Returns a table named "Abwassersysteme". Each of its records wraps one
        /// "Gleichzeitigkeiten" table plus the fields AbwasserSystemNummer and
        /// HatMinEinenDatensatz, so the layout can tell populated systems from empty ones. The
        /// outer table always has at least one record, because a placeholder is added when no
        /// system qualifies.
        /// </summary>
        public static UniversalTable GenerateGleichzeitigkeitenTable(
          IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis,
          IMaterialRepository materialRepository,
          AbwasserOptionen abwasserOptions)
        {
            // Keeps only systems of type Schmutzwasser that have at least one flow path whose
            // medium is Schmutzwasser; a foul-water system whose paths carry only other media is
            // dropped entirely. The trailing Select is an identity projection.
            IAbwassersystem[] schmutzwasserSysteme = abwasserAuslegungsErgebnis
                       .Abwassersysteme
                       .Where(
                           a =>
                           a.AbwassersystemTyp == AbwassersystemTyp.Schmutzwasser
                           && a.Fließwege.Any((IAbwassersystemFließweg f) => f.Medium == Medium.Schmutzwasser))
                       .Select(
                           a =>
                               a).ToArray();
            List<UniversalRecord> abwasserSystemRecords = new List<UniversalRecord>();
            // When no system qualifies, a single placeholder record (empty inner table, null
            // system number, flag false) is added so the outer table still has an entry to render.
            if (!schmutzwasserSysteme.Any())
            {
                abwasserSystemRecords.Add(GetAbwasserSystemSchemaRecord());
            }
            foreach (IAbwassersystem abwassersystem in schmutzwasserSysteme)
            {
                // Only this system's Schmutzwasser flow paths are passed on, and the models come
                // back already sorted, so the rows appear ordered by discharge-coefficient id,
                // description and connection value.
                UniversalRecord[] gleichzeitigkeitRecords = CreateGleichzeitigkeitenRecords(
                                            GetOrderedGleichzeitigkeitReportModels(
                                                (from fl in abwassersystem.Fließwege
                                                 where fl.Medium == Medium.Schmutzwasser
                                                 select fl).ToArray(),
                                                materialRepository,
                                                abwasserOptions.DimensioningOptions)).ToArray();
                UniversalRecord record;
                // A qualifying system can still yield no rows, for example when every path
                // contains a lifting plant or its discharge-coefficient id has no configured
                // options; that case falls to the else branch.
                if (gleichzeitigkeitRecords.Any())
                {
                    UniversalTable tableSchema = new UniversalTable("Gleichzeitigkeiten", GetSchemaRecord(), gleichzeitigkeitRecords);
                    record = new UniversalRecord(new[]
                                                     {
                                             tableSchema
                                         }, new[]
                                                {
                                        new UniversalField("AbwasserSystemNummer", typeof(int), abwassersystem.Nummer),
                                        new UniversalField("HatMinEinenDatensatz", typeof(bool), true)
                                    });
                }
                else
                {
                    // The empty case mirrors GetAbwasserSystemSchemaRecord: the inner table
                    // carries only the schema, and the system number is written as null rather
                    // than the real number, with the flag set to false.
                    UniversalTable tableSchema = new UniversalTable("Gleichzeitigkeiten", GetSchemaRecord());
                    record = new UniversalRecord(new[]
                                                     {
                                             tableSchema
                                         }, new[]
                                                {
                                        new UniversalField("AbwasserSystemNummer", typeof(int), null),
                                        new UniversalField("HatMinEinenDatensatz", typeof(bool), false)
                                    });
                }
                abwasserSystemRecords.Add(record);
            }
            return new UniversalTable("Abwassersysteme", abwasserSystemRecords);
        }

        /// <summary>
        /// Placeholder used when there is no foul-water system at all; it has the same shape as a
        /// system record, so the layout binds to the same fields.
        /// </summary>
        private static UniversalRecord GetAbwasserSystemSchemaRecord()
        {
            UniversalTable tableSchema = new UniversalTable("Gleichzeitigkeiten", GetSchemaRecord());
            return new UniversalRecord(new[]
                                               {
                                            tableSchema
                                        }, new[]
                                                                {
                                        new UniversalField("AbwasserSystemNummer", typeof(int), null),
                                        new UniversalField("HatMinEinenDatensatz", typeof(bool), false)
                                    });
        }

        /// <summary>
        /// Turns each flow path into at most one row model and returns the models grouped by a text
        /// key of id, description and connection value. A path is skipped if it contains any
        /// AbwasserHebeAnlageBase component, has no EntwässerungsObjekt, or its
        /// discharge-coefficient id matches no configured GleichzeitigkeitOptionen. Results are
        /// read from the path's first partial section, so a path without sections makes First
        /// throw.
        /// </summary>
        private static IGrouping<string, GleichzeitigkeitReportGenerator>[] GetOrderedGleichzeitigkeitReportModels(
          IEnumerable<IAbwassersystemFließweg> fließwege,
          IMaterialRepository materialRepository,
          AbwasserDimensioningOptions abwasserOptionsDimensioningOptions)
        {
            // This share is applied to every discharge-coefficient result on a section that does
            // not have the highest Qww; the selection happens below.
            Verhältnis nutzungsArtenFaktor = abwasserOptionsDimensioningOptions.NutzungsArtenFaktor;
            List<GleichzeitigkeitReportGenerator> initialList = new List<GleichzeitigkeitReportGenerator>();
            foreach (IAbwassersystemFließweg abwassersystemFließweg in fließwege)
            {
                if (!abwassersystemFließweg.Bauteile.OfType<AbwasserHebeAnlageBase>().Any() && abwassersystemFließweg.TryGetEntwässerungsObjekt() is EntwässerungsObjekt entwässerungsObjekt)
                {
                    // The first Teilstrecke provides the results for this path's connection; its
                    // totals Qww, Qr, Qc and Qp are copied into the model unchanged.
                    AbwasserTeilstreckenErgebnis abwasserTeilstreckenErgebnis = abwassersystemFließweg.Teilstrecken.First().AuslegungsFall.GetAbwasserDaten();
                    // An id fixed on the drainage object takes precedence; otherwise the
                    // configured default id is used.
                    string abflusskennzahlId = entwässerungsObjekt.Merkmale.FestgelegteAbflusskennzahlId ?? abwasserOptionsDimensioningOptions.DefaultGleichzeitigkeitsId;
                    GleichzeitigkeitOptionen gleichzeitigkeitOptionen = abwasserOptionsDimensioningOptions.Gleichzeitigkeiten.FirstOrDefault((GleichzeitigkeitOptionen g) => g.AbflusskennzahlId == abflusskennzahlId);
                    if (gleichzeitigkeitOptionen != null)
                    {
                        string bauteilBeschreibung = entwässerungsObjekt.GetBauteilBeschreibung(materialRepository);
                        Volumenstrom anschlussWert = entwässerungsObjekt.GetAnschlussWert();
                        // SingleOrDefault throws if the section holds more than one result with
                        // this id. If none matches, the result is null, the share stays at
                        // Verhältnis.Eins, and the per-coefficient flow recorded below becomes
                        // zero.
                        AbwasserTeilstreckenErgebnis.AbflussKennzahlErgebnis abflussKennzahlErgebnis = abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse.SingleOrDefault((AbwasserTeilstreckenErgebnis.AbflussKennzahlErgebnis e) => e.AbflusskennzahlId == abflusskennzahlId);
                        Verhältnis prozentualerAnteil = Verhältnis.Eins;
                        if (abflussKennzahlErgebnis != null)
                        {
                            // Only the result with the highest Qww on the section gets 100 %; any
                            // other coefficient gets the usage-type factor. Example: a section has
                            // result A with Qww 2.0 l/s and result B with 1.2 l/s. An object using
                            // B gets nutzungsArtenFaktor, while one using A gets 100 %. On equal
                            // Qww, OrderByDescending keeps the list order, so the earlier result
                            // counts as the highest.
                            prozentualerAnteil = ((abwasserTeilstreckenErgebnis.AbflussKennzahlErgebnisse.OrderByDescending((AbwasserTeilstreckenErgebnis.AbflussKennzahlErgebnis a) => a.SchmutzwasserAbflussQww).First() != abflussKennzahlErgebnis) ? nutzungsArtenFaktor : Verhältnis.FromProzent(100.0));
                        }
                        // The share is stored as a percentage number via InProzent. Id, value and
                        // description come from the matched options entry, and the system number
                        // comes from the flow path.
                        initialList.Add(new GleichzeitigkeitReportGenerator(gleichzeitigkeitOptionen.AbflusskennzahlId, gleichzeitigkeitOptionen.Abflusskennzahl, gleichzeitigkeitOptionen.DescriptionDisplayText, abflussKennzahlErgebnis?.SchmutzwasserAbflussQww ?? Volumenstrom.Zero, bauteilBeschreibung, anschlussWert, abwassersystemFließweg.Abwassersystem.Nummer, abwasserTeilstreckenErgebnis.SchmutzwasserAbflussQww, abwasserTeilstreckenErgebnis.RegenwasserabflussQr, abwasserTeilstreckenErgebnis.DauerAbflussQc, abwasserTeilstreckenErgebnis.PumpenFörderstromQp, prozentualerAnteil.InProzent));
                    }
                }
            }
            // The sort comes first because GroupBy keeps groups in the order their keys first
            // appear, so the returned groups follow id, description and connection value. The key
            // formats the connection value in l/s with two decimals, so values that round alike
            // share a group: 0.501 and 0.504 l/s both become 0.50. The sort itself still uses the
            // exact Volumenstrom, and the number format follows the current culture.
            return (from g in initialList.OrderBy((GleichzeitigkeitReportGenerator g) => g.AbflusskennzahlId).ThenBy((GleichzeitigkeitReportGenerator a) => a.Benennung).ThenBy((GleichzeitigkeitReportGenerator g) => g.AnschlussWert).ToList()
            group g by string.Format("{0};{1};{2:F2}", g.AbflusskennzahlId, g.Benennung, g.AnschlussWert.InLtrProSek)).ToArray();
        }

        /// <summary>
        /// Produces one row per group; every group from GroupBy has at least one element, so the
        /// First calls cannot fail.
        /// </summary>
        private static IEnumerable<UniversalRecord> CreateGleichzeitigkeitenRecords(
          IGrouping<string, GleichzeitigkeitReportGenerator>[] gleichzeitigkeitReportModels)
        {
            List<UniversalRecord> records = new List<UniversalRecord>();
            foreach (IGrouping<string, GleichzeitigkeitReportGenerator> gleichzeitigkeitReportModel in
                     gleichzeitigkeitReportModels)
            {
                // The connection value, description and every other column are taken from the
                // first member only; values of later members that differ, such as section totals
                // from another path, do not appear in the row.
                double anschlussWertInLtrProSek = gleichzeitigkeitReportModel.Select(g => g.AnschlussWert).First().InLtrProSek;
                int anzahl = gleichzeitigkeitReportModel.Count();
                // The sum is the member count times the first member's value: three objects at 0.5
                // l/s give 1.5 l/s.
                double summeAnschlussWerteInLtrProSek = anzahl * anschlussWertInLtrProSek;
                UniversalRecord record = GetRecord(
                    anzahl,
                    gleichzeitigkeitReportModel.Select(g => g.Benennung).First(),
                    anschlussWertInLtrProSek,
                    summeAnschlussWerteInLtrProSek,
                    gleichzeitigkeitReportModel.Select(z => z.SchmutzwasserAbflussQwwProGleichzeitigkeit).First(),
                    gleichzeitigkeitReportModel.Select(z => z.ProzentualerAnteil).First(),
                    gleichzeitigkeitReportModel.Select(z => z.AbwasserSystemNummer).First(),
                    gleichzeitigkeitReportModel.Select(z => z.AbflusskennzahlId).First(),
                    gleichzeitigkeitReportModel.Select(z => z.Abflusskennzahl).First(),
                    gleichzeitigkeitReportModel.Select(z => z.AbflusskennzahlDescription).First(),
                    gleichzeitigkeitReportModel.Select(z => z.SchmutzwasserAbflussQwwGesamtSumme).First(),
                    gleichzeitigkeitReportModel.Select(z => z.RegenwasserAbflussQrGesamt).First(),
                    gleichzeitigkeitReportModel.Select(z => z.DauerabflussQcGesamt).First(),
                    gleichzeitigkeitReportModel.Select(z => z.PumpenförderstromQpGesamt).First());
                records.Add(record);
            }
            return records;
        }

        /// <summary>
        /// Builds one row of 14 fields with fixed names, order and types. The nullable parameters
        /// let the same method produce the all-null schema record, and Volumenstrom values are
        /// converted to l/s, staying null when absent.
        /// </summary>
        private static UniversalRecord GetRecord(
          int? anzahl,
          string benennung,
          double? anschlussWertInLtrProSek,
          double? summenAnschlussWertInLtrProSek,
          Volumenstrom? schmutzwasserAbflussQwwProGleichzeitigkeit,
          double? prozentualerAnteil,
          int? abwasserSystemNummer,
          string abflusskennzahlId,
          double? abflusskennzahl,
          string abflusskennzahlDescription,
          Volumenstrom? schmutzwassAbflussGesamtSumme,
          Volumenstrom? regenwasserAbflussQrGesamtSumme,
          Volumenstrom? dauerabflussQcGesamtSumme,
          Volumenstrom? pumpenförderstromQpGesamtSumme)
        {
            // The field named AbflusskennzahlId receives the display name from
            // StandardGleichzeitigkeitUtils, not the raw id.
            string displayNameFromId = StandardGleichzeitigkeitUtils.GetDisplayNameFromId(abflusskennzahlId);
            UniversalField[] values = new[]
                                                      {
                                   new UniversalField("Anzahl", typeof(int), anzahl),
                                   new UniversalField("Benennung", typeof(string), benennung),
                                   new UniversalField("AnschlusswertInLtrProSek", typeof(double), anschlussWertInLtrProSek),
                                   new UniversalField("SummeAnschlusswerteInLtrProSek", typeof(double), summenAnschlussWertInLtrProSek),
                                   new UniversalField("SchmutzwasserAbflussQwwProGleichzeitigkeitInLtrProSek", typeof(double), schmutzwasserAbflussQwwProGleichzeitigkeit?.InLtrProSek),
                                   new UniversalField("SchmutzwasserAbflussQwwGesamtSummeInLtrProSek", typeof(double), schmutzwassAbflussGesamtSumme?.InLtrProSek),
                                   new UniversalField("RegenwasserAbflussQrGesamtSummeInLtrProSek", typeof(double), regenwasserAbflussQrGesamtSumme?.InLtrProSek),
                                   new UniversalField("DauerabflussQcGesamtSummeInLtrProSek", typeof(double), dauerabflussQcGesamtSumme?.InLtrProSek),
                                   new UniversalField("PumpenförderstromQpGesamtSummeInLtrProSek", typeof(double), pumpenförderstromQpGesamtSumme?.InLtrProSek),
                                   new UniversalField("ProzentualerAnteil", typeof(double), prozentualerAnteil),
                                   new UniversalField("AbwasserSystemNummer", typeof(int), abwasserSystemNummer),
                                   new UniversalField("AbflusskennzahlId", typeof(string), displayNameFromId),
                                   new UniversalField("Abflusskennzahl", typeof(double), abflusskennzahl),
                                   new UniversalField("AbflusskennzahlDescription", typeof(string), abflusskennzahlDescription)
                               };
            return new UniversalRecord(values);
        }

        /// <summary>
        /// Column template for the inner tables: it has the same field names and types as a data
        /// row, with every value null.
        /// </summary>
        private static UniversalRecord GetSchemaRecord() => GetRecord(null, null, null, null, null, null, null, null, null, null, null, null, null, null);

        /// <summary>
        ///     Gleichzeitiger Schmutzwasserabfluss für die Teilstrecke.
        /// </summary>
        public Volumenstrom SchmutzwasserAbflussQwwProGleichzeitigkeit { get; }

        /// <summary>
        ///     Regenwasserabfluss für die Teilstrecke.
        /// </summary>
        public Volumenstrom RegenwasserAbflussQrGesamt { get; }

        /// <summary>
        ///     Dauerabfluss für die Teilstrecke.
        /// </summary>
        public Volumenstrom DauerabflussQcGesamt { get; }

        /// <summary>
        ///     Pumpenförderstrom für die Teilstrecke.
        /// </summary>
        public Volumenstrom PumpenförderstromQpGesamt { get; }

        /// <summary>
        ///     Gleichzeitiger Schmutzwasserabfluss für das gesamte Abwassersystem.
        /// </summary>
        public Volumenstrom SchmutzwasserAbflussQwwGesamtSumme { get; }

        /// <summary>
        ///     Geschätzter oder bereits bekannter Anschlusswert des Bauteiles für die Teilstrecke.
        /// </summary>
        public Volumenstrom AnschlussWert { get; }

        /// <summary>
        ///     Abwassersystemnummer
        /// </summary>
        public int AbwasserSystemNummer { get; }

        /// <summary>
        ///     Gleichzeitigkeitsprozentwert
        /// </summary>
        public double ProzentualerAnteil { get; }

        /// <summary>
        ///     Gleichzeitigkeitstafel
        /// </summary>
        public string AbflusskennzahlId { get; }

        /// <summary>
        ///     Gleichzeitigkeitswert
        /// </summary>
        public double Abflusskennzahl { get; }

        /// <summary>
        ///     Gleichzeitigkeitstafelbeschreibung
        /// </summary>
        public string AbflusskennzahlDescription { get; }

        /// <summary>
        ///     Bauteil-Beschreibung des Entwässerungsobjekts.
        /// </summary>
        public string Benennung { get; }

        /// <summary>
        /// The constructor is private, so instances are created only inside
        /// GetOrderedGleichzeitigkeitReportModels; each holds get-only values describing one flow
        /// path's drainage object and first-section results.
        /// </summary>
        private GleichzeitigkeitReportGenerator(
          string abflusskennzahlId,
          double abflusskennzahl,
          string abflusskennzahlDescription,
          Volumenstrom schmutzwasserAbflussQwwProGleichzeitigkeit,
          string benennung,
          Volumenstrom anschlussWertDu,
          int abwasserSystemNummer,
          Volumenstrom schmutzwasserAbflussQwwGesamtSumme,
          Volumenstrom regenwasserAbflussQrGesamt,
          Volumenstrom dauerabflussQcGesamt,
          Volumenstrom pumpenförderstromQpGesamt,
          double gleichzeitigkeitsProzentwert)
        {
            AbflusskennzahlId = abflusskennzahlId;
            Abflusskennzahl = abflusskennzahl;
            AbflusskennzahlDescription = abflusskennzahlDescription;
            SchmutzwasserAbflussQwwProGleichzeitigkeit = schmutzwasserAbflussQwwProGleichzeitigkeit;
            Benennung = benennung;
            AnschlussWert = anschlussWertDu;
            AbwasserSystemNummer = abwasserSystemNummer;
            SchmutzwasserAbflussQwwGesamtSumme = schmutzwasserAbflussQwwGesamtSumme;
            RegenwasserAbflussQrGesamt = regenwasserAbflussQrGesamt;
            DauerabflussQcGesamt = dauerabflussQcGesamt;
            PumpenförderstromQpGesamt = pumpenförderstromQpGesamt;
            // The incoming value is already a percentage (100 for a full share), not a fraction.
            ProzentualerAnteil = gleichzeitigkeitsProzentwert;
        }
    }
}
