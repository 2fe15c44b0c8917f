/*
 * Turns demand profiles and circulation profiles into report Tables made of named, typed Fields.
 * Each public Generate method walks its input and builds one Record per profile through a private
 * Get…Record helper. It then calls the same helper with null to get a record whose values are all
 * null, and hands that record to the Table together with the data rows. Profile charts are
 * rendered through two injected getter objects, and both receive the CultureInfo given to the
 * constructor; null inputs skip rendering. Additional-withdrawal profiles nest a per-profile Table
 * of withdrawal records inside each row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using IronSoftware.Drawing;

namespace Talrovel.KTS.Reporting.ReportGenerators
{
    public class BedarfsUndZirkulationsprofileReportGenerator
    {
        /// <summary>
        /// Renders one chart bitmap per demand profile; GetBedarfsprofilImage invokes it with the
        /// profile and _cultureInfo, so every demand-profile table uses this one instance.
        /// </summary>
        private readonly BedarfsprofilImageGetter _bedarfsprofilImageGetter;
        private readonly ZirkulationsprofilImageGetter _zirkulationsprofilImageGetter;
        /// <summary>
        /// Culture passed to both image getters on every call; nothing else in this class reads it.
        /// </summary>
        private readonly CultureInfo _cultureInfo;

        public BedarfsUndZirkulationsprofileReportGenerator(
            BedarfsprofilImageGetter bedarfsprofilImageGetter,
            ZirkulationsprofilImageGetter zirkulationsprofilImageGetter,
            CultureInfo cultureInfo)
        {
            _bedarfsprofilImageGetter = bedarfsprofilImageGetter;
            _zirkulationsprofilImageGetter = zirkulationsprofilImageGetter;
            _cultureInfo = cultureInfo;
        }

        /// <summary>
        /// Produces a table named BedarfsprofileDin4708Result with one record per adapter, in
        /// enumeration order; an empty sequence gives a table with no rows but still with the
        /// null-valued record, and each adapter triggers one image rendering.
        /// </summary>
        public Table GenerateBedarfsprofileNachDin4708Table(IEnumerable<BedarfsprofilNachDin4708Adapter> bedarfsprofileNachDin4708Adapter)
        {
            var bedarfsprofilNachDin4708Records = new List<Record>();
            foreach (var bedarfsprofilNachDin4708 in bedarfsprofileNachDin4708Adapter)
            {
                var record = GetBedarfsprofileNachDin4708Record(bedarfsprofilNachDin4708);
                bedarfsprofilNachDin4708Records.Add(record);
            }

            // Calling the record builder with null skips image rendering and fills every field
            // with null, so this record carries only the field names and declared types.
            var fieldDescriptions = GetBedarfsprofileNachDin4708Record(null);
            const string tableName = "BedarfsprofileDin4708Result";

            return new Table(tableName, fieldDescriptions, bedarfsprofilNachDin4708Records);
        }

        /// <summary>
        /// Unlike the other profile tables, each row here is built inline: it carries a nested
        /// ZusätzlicheEntnahmen table for that profile plus the name, the image and the short
        /// technical description.
        /// </summary>
        public Table GenerateBedarfsprofileAusZusätzlichenEntnahmenTable(IEnumerable<BedarfsprofilZusätzlicheEntnahmen> bedarfsprofileZusätzlicheEntnahmen)
        {
            var bedarfsprofilAusZusätzlichenEntnahmenRecords = new List<Record>();
            foreach (var bedarfsprofilAusZusätzlichenEntnahmen in bedarfsprofileZusätzlicheEntnahmen)
            {
                var zusätzlicheEntnahmenTable = GenerateZusätzlicheEntnahmenTable(bedarfsprofilAusZusätzlichenEntnahmen);
                var bedarfsprofilImage = GetBedarfsprofilImage(bedarfsprofilAusZusätzlichenEntnahmen);
                var record = new Record(
                    new[] { zusätzlicheEntnahmenTable },
                    new Field("Name", typeof(string), bedarfsprofilAusZusätzlichenEntnahmen.EindeutigerName),
                    new Field("Image", typeof(AnyBitmap), bedarfsprofilImage),
                    new Field("TechnischeKurzBeschreibung", typeof(string), bedarfsprofilAusZusätzlichenEntnahmen.TechnischeKurzBeschreibung));
                bedarfsprofilAusZusätzlichenEntnahmenRecords.Add(record);
            }

            // The description record mirrors the row shape, including a nested table built from
            // null, so it has the same three fields and one nested table with no rows.
            var zusätzlicheEntnahmenTableOnlyFieldDescriptons = GenerateZusätzlicheEntnahmenTable(null);
            var emptyRecordWithFieldDescription = new Record(
                new[] { zusätzlicheEntnahmenTableOnlyFieldDescriptons },
                new Field("Name", typeof(string), null),
                new Field("Image", typeof(AnyBitmap), null),
                new Field("TechnischeKurzBeschreibung", typeof(string), null));
            return new Table("BedarfsprofileZusätzlicheEntnahmen", emptyRecordWithFieldDescription, bedarfsprofilAusZusätzlichenEntnahmenRecords);

        }
        /// <summary>
        /// Accepts null: withdrawal records are added only when both the profile and its Entnahmen
        /// are non-null, otherwise the table comes back with zero rows.
        /// </summary>
        private Table GenerateZusätzlicheEntnahmenTable(BedarfsprofilZusätzlicheEntnahmen? bedarfsprofileZusätzlicheEntnahme)
        {
            var zusätzlicheEntnahmenRecords = new List<Record>();
            // The null-built record supplies the nested table's field names and types no matter
            // what the input is.
            var record = GetZusätzlicheEntnahmenRecord(null);
            //Zusätzliche Entnahmen durchgehen
            if (bedarfsprofileZusätzlicheEntnahme?.Entnahmen != null)
            {
                foreach (var zusätzlicheEntnahme in bedarfsprofileZusätzlicheEntnahme.Entnahmen)
                {
                    // Each element of Entnahmen is cast to ZusätzlicheEntnahme; an element of
                    // another type throws InvalidCastException here and aborts the whole table.
                    var entnahmeRecord = GetZusätzlicheEntnahmenRecord((ZusätzlicheEntnahme)zusätzlicheEntnahme);
                    zusätzlicheEntnahmenRecords.Add(entnahmeRecord);
                }
            }
            const string zusätzlicheEntnahmenTableName = "ZusätzlicheEntnahmen";
            return new Table(zusätzlicheEntnahmenTableName, record, zusätzlicheEntnahmenRecords);
        }

        /// <summary>
        /// Same scheme as the DIN 4708 table, using GetSonderprofileRecord and the table name
        /// SonderBedarfsprofileResult.
        /// </summary>
        public Table GenerateSonderprofileTable(IEnumerable<SonderBedarfsprofil> sonderBedarfsprofile)
        {
            var sonderprofilRecords = new List<Record>();
            foreach (var sondeprofil in sonderBedarfsprofile)
            {
                var record = GetSonderprofileRecord(sondeprofil);
                sonderprofilRecords.Add(record);
            }

            var fieldDescriptions = GetSonderprofileRecord(null);
            const string tableName = "SonderBedarfsprofileResult";

            return new Table(tableName, fieldDescriptions, sonderprofilRecords);
        }

        /// <summary>
        /// Builds NormierteBedarfsprofileResult from reference-object profiles; rows keep input
        /// order, and each one triggers one image rendering.
        /// </summary>
        public Table GenerateBedarfsprofileNachReferenzobjektTable(IEnumerable<ReferenzBedarfsprofil> referenzBedarfsprofile)
        {

            var normierteBedarfsprofilRecords = new List<Record>();
            foreach (var bedarfsprofil in referenzBedarfsprofile)
            {
                var record = GetBedarfsprofileNachReferenzobjektRecord(bedarfsprofil);
                normierteBedarfsprofilRecords.Add(record);
            }

            var fieldDescriptions = GetBedarfsprofileNachReferenzobjektRecord(null);
            const string tableName = "NormierteBedarfsprofileResult";

            return new Table(tableName, fieldDescriptions, normierteBedarfsprofilRecords);
        }

        /// <summary>
        /// Always returns exactly one data row, even when zirkulationsProfil is null; in that case
        /// no image is rendered and both fields hold null.
        /// </summary>
        public Table GenerateZirkulationsProfileTable(ZirkulationsProfil zirkulationsProfil)
        {
            AnyBitmap? image = null;
            if (zirkulationsProfil != null)
            {
                image = GetZirkulationsprofilImage(zirkulationsProfil);
            }
            const string zirkulationsprofileName = "Zirkulationsprofile";
            var records = new List<Record>();
            var record = new Record(new Field("Image", typeof(AnyBitmap), image),
                new Field("ZirkulationVolumenstrom", typeof(Volumenstrom), zirkulationsProfil?.ZirkulationsVolumenstrom));
            records.Add(record);
            var emptyRowWithFieldDescriptions = new Record(new Field("Image", typeof(AnyBitmap), null));
            var zirkulationsProfilTable = new Table(zirkulationsprofileName, emptyRowWithFieldDescriptions, records);
            return zirkulationsProfilTable;
        }

        /// <summary>
        /// Each field pairs a name and declared type with one property of the withdrawal; a null
        /// argument yields the same seven fields with null values, which
        /// GenerateZusätzlicheEntnahmenTable uses as its description record.
        /// </summary>
        private Record GetZusätzlicheEntnahmenRecord(ZusätzlicheEntnahme? entnahme)
        {
            return new Record(
                new Field("Vorgang", typeof(string), entnahme?.Vorgang),
                new Field("UhrzeitVonFormat", typeof(TimeSpan), entnahme?.UhrzeitVon),
                new Field("UhrzeitBisFormat", typeof(TimeSpan), entnahme?.UhrzeitBis),
                new Field("Volumenstrom", typeof(Volumenstrom), entnahme?.Volumenstrom),
                new Field("Anzahl", typeof(int), entnahme?.Anzahl),
                new Field("GleichzeitigkeitOptionen", typeof(Verhältnis), entnahme?.GleichzeitigkeitOptionen),
                new Field("Auslauftemperatur", typeof(Temperatur), entnahme?.Auslauftemperatur)
                );
        }

        private Record GetBedarfsprofileNachDin4708Record(BedarfsprofilNachDin4708Adapter? bedarfsprofil)
        {
            AnyBitmap? bedarfsprofilImage = null;
            // Rendering is skipped for null, so building the description record never calls the
            // image getter.
            if (bedarfsprofil != null)
            {
                bedarfsprofilImage = GetBedarfsprofilImage(bedarfsprofil);
            }

            return new Record(new Field("Bezeichnung", typeof(string), bedarfsprofil?.Name),
                new Field("Image", typeof(AnyBitmap), bedarfsprofilImage),
                new Field("Beschreibung", typeof(string), bedarfsprofil?.Beschreibung),
                new Field("Bedarfskennzahl", typeof(double), bedarfsprofil?.BedarfsprofilNachDin4708.Bedarfskennzahl),
                new Field("BedarfsspitzeUhrzeit", typeof(TimeSpan), bedarfsprofil?.BedarfsspitzeUhrzeit),
                new Field("EindeutigerName", typeof(string), bedarfsprofil?.EindeutigerName));
        }

        /// <summary>
        /// Produces the same six field names and types as GetSonderprofileRecord, so both tables
        /// share one layout; the field called Anzahl carries BezugsgrößeWert.
        /// </summary>
        private Record GetBedarfsprofileNachReferenzobjektRecord(ReferenzBedarfsprofil? bedarfsprofil)
        {
            AnyBitmap? bedarfsprofilImage = null;

            if (bedarfsprofil != null)
            {
                bedarfsprofilImage = GetBedarfsprofilImage(bedarfsprofil);
            }

            var record = new Record(
                new Field("Bezugsgröße", typeof(string), bedarfsprofil?.BezugsgrößeBezeichnung),
                new Field("Image", typeof(AnyBitmap), bedarfsprofilImage),
                new Field("Beschreibung", typeof(string), bedarfsprofil?.Beschreibung),
                new Field("Anzahl", typeof(double), bedarfsprofil?.BezugsgrößeWert),
                new Field("SpezifischerBedarf", typeof(double), bedarfsprofil?.SpezifischerBedarf),
                new Field("EindeutigerName", typeof(string), bedarfsprofil?.EindeutigerName)
            );
            return record;
        }

        private Record GetSonderprofileRecord(SonderBedarfsprofil? bedarfsprofil)
        {
            AnyBitmap? bedarfsprofilImage = null;
            if (bedarfsprofil != null)
            {
                bedarfsprofilImage = GetBedarfsprofilImage(bedarfsprofil);
            }
            var record = new Record(
                new Field("Bezugsgröße", typeof(string), bedarfsprofil?.BezugsgrößeBezeichnung),
                new Field("Image", typeof(AnyBitmap), bedarfsprofilImage),
                new Field("Beschreibung", typeof(string), bedarfsprofil?.Beschreibung),
                new Field("Anzahl", typeof(double), bedarfsprofil?.BezugsgrößeWert),
                new Field("SpezifischerBedarf", typeof(double), bedarfsprofil?.SpezifischerBedarf),
                new Field("EindeutigerName", typeof(string), bedarfsprofil?.EindeutigerName));
            return record;
        }

        /// <summary>
        /// All four profile kinds passed here go through the same getter with the stored culture,
        /// and the returned bitmap goes into the Image field unchanged.
        /// </summary>
        private AnyBitmap GetBedarfsprofilImage(Bedarfsprofil bedarfsprofil)
        {
            return _bedarfsprofilImageGetter.Invoke(bedarfsprofil, _cultureInfo);
        }

        /// <summary>
        /// Only called from GenerateZirkulationsProfileTable, after its null check.
        /// </summary>
        private AnyBitmap GetZirkulationsprofilImage(ZirkulationsProfil zirkulationsProfil)
        {
            return _zirkulationsprofilImageGetter.Invoke(zirkulationsProfil, _cultureInfo);
        }
    }
}
