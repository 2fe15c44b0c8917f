/*
 * Builds the calculation-options table and the lifting-station table for the waste water report
 * from the design result, the section options and the material and manufacturer repositories.
 * Options are gathered per medium in a fixed medium order, one row per section option. Each
 * lifting-station result becomes one record that carries two nested tables, one for connected
 * consumers and one for pressure-line fittings. Short texts, images, logos and a QR-code string
 * come from article and manufacturer lookups. When there are no lifting stations, a structure-only
 * table with value-less fields of the same names and types is returned in place of data rows.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Graphics;
using Talrovel.Common;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Repositories;
using Talrovel.Material.Articles.Extensions;
using Talrovel.Material.TechnicalData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        /// <summary>
        /// The outer loop follows BerechnungsOptionenMedienReihenfolge, not the order of the
        /// sections in the result, so the rows are grouped by medium in that list's order.
        /// </summary>
        private Table GetBerechnungsOptionenTabelle()
        {
            var records = new List<Record>();

            foreach (var medium in BerechnungsOptionenMedienReihenfolge)
            {
                // A medium with no section in the design result adds no rows. If no medium
                // matches, the table still gets its field layout from baseRecord.
                if (_abwasserAuslegungsErgebnis.Teilstrecken.Any(ts => ts.Medium == medium))
                {
                    // The out flag is read once per medium and copied into every row produced for
                    // that medium.
                    var optionen = _abwasserTeilstreckenOptions.GetAbwasserTeilstreckeOptions(medium,
                        out bool mediumNachDinBerechnet);
                    records.AddRange(GetBerechnungsOptionenTabelle(optionen, mediumNachDinBerechnet));
                }
            }

            // baseRecord names and types the fields without values. Its names must match those
            // used in the row-building overload, or the rows and the layout disagree.
            var baseRecord =
                new Record(new Field("Medium", typeof(string)),
                    new Field("Teilstreckentyp", typeof(string)),
                    new Field("Geschwindigkeit", typeof(StrömungsGeschwindigkeit)),
                    new Field("Gefälle", typeof(Verhältnis)),
                    new Field("Füllungsgrad", typeof(Verhältnis)),
                    new Field("MediumNachDinBerechnet", typeof(bool)));

            return new Table("Berechnungsoptionen", baseRecord, records);
        }

        /// <summary>
        /// Turns each option of one medium into one row, in the order the options arrive.
        /// </summary>
        private IEnumerable<Record> GetBerechnungsOptionenTabelle(
            IEnumerable<AbwasserTeilstreckeOptionen> options,
            bool mediumNachDinBerechnet)
        {
            var records = new List<Record>();

            foreach (var option in options)
            {
                // Slope and filling degree stay null for pressure-drainage media, which leaves
                // those two cells empty. Gravity media get both values from the option.
                Verhältnis? gefälle = null;
                Verhältnis? füllungsgrad = null;
                if (!option.TeilstreckenTyp.Medium.IstDruckentwässerungsMedium())
                {
                    gefälle = option.Gefälle;
                    füllungsgrad = option.Füllungsgrad;
                }

                records.Add(
                    new Record(
                        new Field("Medium", typeof(string), option.TeilstreckenTyp.Medium.GetDescription()),
                        new Field("Teilstreckentyp", typeof(string), option.TeilstreckenTyp),
                        new Field("Geschwindigkeit", typeof(StrömungsGeschwindigkeit), option.Geschwindigkeit),
                        new Field("Gefälle", typeof(Verhältnis), gefälle),
                        new Field("Füllungsgrad", typeof(Verhältnis), füllungsgrad),
                        new Field("MediumNachDinBerechnet", typeof(bool), mediumNachDinBerechnet)));
            }

            return records;
        }

        /// <summary>
        /// Sort key is the 1-based position in RohreDämmungsMedienReihenfolge. For example, a
        /// medium at index 0 gets 1 and one at index 2 gets 3. A medium not in the list makes
        /// IndexOf return -1, which maps to Int32.MaxValue so it sorts after every listed medium.
        /// </summary>
        int GetSortIdRohreDämmung(Medium medium)
        {
            var indexInstallationMedien = RohreDämmungsMedienReihenfolge.IndexOf(medium);
            return indexInstallationMedien >= 0 ? indexInstallationMedien + 1 : Int32.MaxValue;
        }
        /// <summary>
        /// Emits one record per lifting-station result, each with its consumer and fitting
        /// subtables and a lazily drawn characteristic-curve field.
        /// </summary>
        private Table GetHebeanlageTable() {
            // The manufacturer repository is only available when _materialRepository is the
            // concrete MaterialRepository. For any other implementation the cast yields null and
            // the dependencies get a null manufacturer repository.
            var kennlinienDependencies = new AbwasserKennlinienDependencies(_materialRepository, (_materialRepository as Talrovel.Core.Material.Implementation.MaterialRepository)?.ManufacturerRepository);
            var records = new List<Record>();

            // Materialised once so that the emptiness check and the loop work on the same results.
            var abwasserHebeAnlagen = _abwasserAuslegungsErgebnis.GetAbwasserHebeAnlagenErgebnisse(_materialRepository).ToArray();
            // With no stations, the structure table is returned. It has a single value-less
            // record, so the report still knows the field names and types.
            if (!abwasserHebeAnlagen.Any()) {
                return GetHebeanlageTableStructure();
            }

            // The field names in the record below must stay in step with
            // GetHebeanlageTableStructure. Note that the Nutzvolumen field is filled from the
            // result's Inhalt.
            foreach (var abwasserHebeAnlage in abwasserHebeAnlagen) {
                var abwasserVerbaucherTable = GetTableAbwasserVerbraucher(nameof(AbwasserHebeAnlageErgebnis.AbwasserVerbraucher), abwasserHebeAnlage.AbwasserVerbraucher);
                var druckLeitungsArmaturenTable = GetTableDruckLeitungsArmaturen(nameof(AbwasserHebeAnlageErgebnis.DruckLeitungsArmaturen), abwasserHebeAnlage.DruckLeitungsArmaturen);


                // If no manufacturer is found for the station's manufacturer id, the logo stays
                // null and a null manufacturer id is passed into the QR-code lookup.
                var herstellerLogo = _manufacturerRepository.TryGetManufacturer(abwasserHebeAnlage.HebeAnlageHerstellerId);
                Bitmap herstellerLogoBitmap = null;
                string herstellerId = null;
                if (herstellerLogo is not null) {
                    herstellerLogoBitmap = herstellerLogo.GetLogo().GetBitmapFromBitmapImage();
                    herstellerId = herstellerLogo.Id;
                }

                // QRCode
                var articleID = abwasserHebeAnlage.HebeAnlageArtikelnummer;
                // The current assortment is read once per station and passed with the station's
                // article number and manufacturer id into TryGetArticleUrl. The Kennlinie field
                // stores a LazyHebeAnlageKennlinieImage built from the station, this generator and
                // the dependencies, not a finished bitmap.
                var activeAssortment = MaterialHelper.GetCurrentAssortment();
                // Create record
                records.Add(
                    new Record(new[] { abwasserVerbaucherTable, druckLeitungsArmaturenTable },
                        new Field("Kennlinie", typeof(Bitmap), new LazyHebeAnlageKennlinieImage(abwasserHebeAnlage.HebeAnlage, this, kennlinienDependencies)),
                        new Field("SummeAnschlussWerte", typeof(Volumenstrom), abwasserHebeAnlage.SummeAnschlussWerte),
                        new Field("WurzelSummeAnschlussWerte", typeof(double), abwasserHebeAnlage.WurzelAusSummeAnschlusswerte),
                        new Field("AbflussKennzahl", typeof(double), abwasserHebeAnlage.AbflussKennzahl),
                        new Field("SchmutzwasserAnfall", typeof(Volumenstrom), abwasserHebeAnlage.SchmutzwasserAnfall),
                        new Field("RegenwasserAnfall", typeof(Volumenstrom), abwasserHebeAnlage.RegenwasserAnfall),
                        new Field("FettabscheiderAbfluss", typeof(Volumenstrom), abwasserHebeAnlage.FettabscheiderAbfluss),
                        new Field("GesamtAbwasserAbfluss", typeof(Volumenstrom), abwasserHebeAnlage.GesamtAbwasserAbfluss),
                        new Field("MediumDerEingehendenTeilstrecke", typeof(string), abwasserHebeAnlage.MediumDerEingehendenTeilstrecke),
                        new Field("DruckleitungMaterial", typeof(string), abwasserHebeAnlage.DruckleitungMaterial),
                        new Field("DruckleitungLänge", typeof(Länge), abwasserHebeAnlage.DruckleitungLänge),
                        new Field("Nennweite", typeof(int), abwasserHebeAnlage.Nennweite),
                        new Field("Innendurchmesser", typeof(Durchmesser), abwasserHebeAnlage.Innendurchmesser),
                        new Field("VolumenInLiterProMeter", typeof(double), abwasserHebeAnlage.VolumenInLiterProMeter),
                        new Field("Rauhigkeit", typeof(Länge), abwasserHebeAnlage.Rauhigkeit),
                        new Field("GeodätischeHöhe", typeof(Länge), abwasserHebeAnlage.GeodätischeHöhe),
                        new Field("Nutzvolumen", typeof(Volumen), abwasserHebeAnlage.Inhalt),
                        new Field("Fördermenge", typeof(Volumenstrom), abwasserHebeAnlage.Fördermenge),
                        new Field("Förderhöhe", typeof(Länge), abwasserHebeAnlage.Förderhöhe),
                        new Field("Strömungsgeschwindigkeit",typeof(StrömungsGeschwindigkeit), abwasserHebeAnlage.StrömungsGeschwindigkeit),
                        new Field("Reynoldszahl", typeof(double), abwasserHebeAnlage.ReynoldsZahl),
                        new Field("DruckLeitungKurztext1", typeof(string), abwasserHebeAnlage.DruckLeitungKurztext1),
                        new Field("DruckLeitungKurztext2", typeof(string), abwasserHebeAnlage.DruckLeitungKurztext2),
                        new Field("DruckLeitungArtikelNummer", typeof(string), abwasserHebeAnlage.DruckLeitungArtikelnummer),
                        new Field("DruckLeitungProduktBild", typeof(Bitmap), abwasserHebeAnlage.DruckLeitungProduktbild),
                        new Field("HebeAnlageKurztext1", typeof(string), abwasserHebeAnlage.HebeAnlageKurztext1),
                        new Field("HebeAnlageKurztext2", typeof(string), abwasserHebeAnlage.HebeAnlageKurztext2),
                        new Field("HebeAnlageArtikelNummer", typeof(string), abwasserHebeAnlage.HebeAnlageArtikelnummer),
                        new Field("HebeAnlageProduktBild", typeof(Bitmap), abwasserHebeAnlage.HebeAnlageProduktbild),
                        new Field("HebeAnlageHerstellerLogo", typeof(Bitmap), herstellerLogoBitmap),
                        new Field("QRCode", typeof(string), TryGetArticleUrl(herstellerId, articleID, activeAssortment))));
            }

            return new Table("Hebeanlagen", records);
        }

        /// <summary>
        /// Every QR-code field in this generator goes through this method. A null manufacturer id
        /// or article number is forwarded unchanged to
        /// ArticlesExtensions.TryGetRalmeriaArticlesUrl.
        /// </summary>
        private string TryGetArticleUrl( string herstellerId, string articleId, string sortiment) {
            return ArticlesExtensions.TryGetRalmeriaArticlesUrl(herstellerId, articleId, sortiment);
        }

        /// <summary>
        /// Mirrors the field list of GetHebeanlageTable in the same order, but with no values. A
        /// field added to only one of the two methods gives the empty-result table a different
        /// field set than the filled one.
        /// </summary>
        private Table GetHebeanlageTableStructure() {

            // Both nested structure tables are attached so that the empty record has the same
            // subtable layout as a real lifting-station record.
            var abwasserVerbraucherTable = GetAbwasserVerbraucherTableStructure();
            var druckLeitungsArmaturenTable = GetDruckLeitungsArmaturenTableStructure();

            var record =
                new Record(new[] { abwasserVerbraucherTable, druckLeitungsArmaturenTable },
                    new Field("Kennlinie", typeof(Bitmap)),
                    new Field("SummeAnschlussWerte", typeof(Volumenstrom)),
                    new Field("WurzelSummeAnschlussWerte", typeof(double)),
                    new Field("AbflussKennzahl", typeof(double)),
                    new Field("SchmutzwasserAnfall", typeof(Volumenstrom)),
                    new Field("RegenwasserAnfall", typeof(Volumenstrom)),
                    new Field("FettabscheiderAbfluss", typeof(Volumenstrom)),
                    new Field("GesamtAbwasserAbfluss", typeof(Volumenstrom)),
                    new Field("MediumDerEingehendenTeilstrecke", typeof(string)),
                    new Field("DruckleitungMaterial", typeof(string)),
                    new Field("DruckleitungLänge", typeof(Länge)),
                    new Field("Nennweite", typeof(int)),
                    new Field("Innendurchmesser", typeof(Durchmesser)),
                    new Field("VolumenInLiterProMeter", typeof(double)),
                    new Field("Rauhigkeit", typeof(Länge)),
                    new Field("GeodätischeHöhe", typeof(Länge)),
                    new Field("Nutzvolumen", typeof(Volumen)),
                    new Field("Fördermenge", typeof(Volumenstrom)),
                    new Field("Förderhöhe", typeof(Länge)),
                    new Field("Strömungsgeschwindigkeit", typeof(StrömungsGeschwindigkeit)),
                    new Field("Reynoldszahl", typeof(double)),
                    new Field("DruckLeitungKurztext1", typeof(string)),
                    new Field("DruckLeitungKurztext2", typeof(string)),
                    new Field("DruckLeitungArtikelNummer", typeof(string)),
                    new Field("DruckLeitungProduktBild", typeof(Bitmap)),
                    new Field("HebeAnlageKurztext1", typeof(string)),
                    new Field("HebeAnlageKurztext2", typeof(string)),
                    new Field("HebeAnlageArtikelNummer", typeof(string)),
                    new Field("HebeAnlageProduktBild", typeof(Bitmap)),
                    new Field("HebeAnlageHerstellerLogo", typeof(Bitmap)),
                    new Field("QRCode", typeof(string)));

            return new Table("Hebeanlagen", new List<Record> { record });
        }

        private Table GetAbwasserVerbraucherTableStructure()
        {
            // Unlike the other fields in these structure tables, the Image field is given a value:
            // a 1x1 bitmap loaded from an embedded resource.
            var bitmapStructure = ImageHelper.CreateBitmapImageFromResource(this, "\\Images\\dummy1x1.png").ConvertToBitmap();

            var records = new List<Record>
            {
                new(new Field(nameof(AbwasserVerbraucherZeile.Bezeichnung), typeof(string)),
                    new Field(nameof(AbwasserVerbraucherZeile.Anzahl), typeof(int)),
                    new Field(nameof(AbwasserVerbraucherZeile.AnschlussWert), typeof(Volumenstrom)),
                    new Field("Kurztext1", typeof(string)),
                    new Field("Kurztext2", typeof(string)),
                    new Field("Image", typeof(Bitmap), bitmapStructure))
            };

            // The table name is taken with nameof from the result property, which matches the name
            // GetHebeanlageTable gives the filled consumer subtable.
            return new Table(nameof(AbwasserHebeAnlageErgebnis.AbwasserVerbraucher), records);
        }

        /// <summary>
        /// Value-less layout for the fitting subtable, named the same way as the filled one in
        /// GetHebeanlageTable. Unlike the consumer layout, it has no image field.
        /// </summary>
        private Table GetDruckLeitungsArmaturenTableStructure()
        {
            var records = new List<Record>
            {
                new(new Field(nameof(DruckLeitungsArmaturZeile.Bezeichnung), typeof(string)),
                    new Field(nameof(DruckLeitungsArmaturZeile.Anzahl), typeof(int)),
                    new Field(nameof(DruckLeitungsArmaturZeile.ZetaWert), typeof(ZetaWert)),
                    new Field("Kurztext1", typeof(string)),
                    new Field("Kurztext2", typeof(string)))
            };

            return new Table(nameof(AbwasserHebeAnlageErgebnis.DruckLeitungsArmaturen), records);
        }

        /// <summary>
        /// One row per fitting, in input order. Short texts come from the article that the
        /// product's Datanorm link resolves to.
        /// </summary>
        private Table GetTableDruckLeitungsArmaturen(string tableName, IEnumerable<DruckLeitungsArmaturZeile> abwasserSpender) {

            var records = new List<Record>();

            foreach (var druckLeitungsArmaturZeile in abwasserSpender) {
                IArticle article = null;
                var product = druckLeitungsArmaturZeile.Produkt;
                // A fitting without a product, or whose article is not found, still gets a row,
                // with both short texts null.
                if (product is not null) {
                    article =  _materialRepository.TryGetArticle(product.DatanormLink.ToArticleLink());
                }
                records.Add(
                    new Record(
                        new Field(nameof(DruckLeitungsArmaturZeile.Bezeichnung), typeof(string), druckLeitungsArmaturZeile.Bezeichnung),
                        new Field(nameof(DruckLeitungsArmaturZeile.Anzahl), typeof(int), druckLeitungsArmaturZeile.Anzahl),
                        new Field(nameof(DruckLeitungsArmaturZeile.ZetaWert), typeof(ZetaWert), druckLeitungsArmaturZeile.ZetaWert),
                        new Field("Kurztext1", typeof(string), article?.ShortText1),
                        new Field("Kurztext2", typeof(string), article?.ShortText2)));
            }

            return new Table(tableName, records);
        }
    }
}
