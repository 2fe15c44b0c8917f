/*
 * Builds the grease-separator section of a wastewater report from a design result: one record per
 * distinct separator on dirty-water sections, each with a nested table of the grease-producing
 * fixtures of its section. GetFettAbscheiderTable walks systems, flow paths and sections and
 * removes repeated separators. It then calls GetFettAbscheiderRecord for each, which resolves the
 * article, manufacturer logo, QR URL and picker display names into named fields. Every table also
 * gets an empty record, made by calling the same record builders with no data. The Derivat given
 * to the constructor is read only for its Sortiment.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Core.Material.Extensions;
using Talrovel.Material.TechnicalData;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Ui.Wpf.Graphics;
using Domaintypes = Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators
{
    /// <summary>
    /// Turns separator components and their section results into Table and Record objects whose
    /// field names the report layout binds to.
    /// </summary>
    public class FettAbscheiderReportGenerator
    {
        /// <summary>
        /// Only its Sortiment is used, as input to the QR URL in GetFettAbscheiderRecord.
        /// </summary>
        private readonly Derivat _derivat;

        public FettAbscheiderReportGenerator(Derivat derivat)
        {
            _derivat = derivat;
        }

        /// <summary>
        /// Result order follows discovery order: system, then flow path, then section, then
        /// component position within the section.
        /// </summary>
        public Table GetFettAbscheiderTable(IAbwasserAuslegungsErgebnis abwasserErgebnis, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, IGefiltertesPickerDataRepository pickerDataRepository)
        {
            List<Record> records = new List<Record>();
            // Pairs each separator with the first section it was found on; that section's results
            // feed the fixture table and the section QS field.
            List<(IFettAbscheiderBauteil, AbwasserTeilstrecke)> allFettAbscheiders = new List<(IFettAbscheiderBauteil, AbwasserTeilstrecke)>();

            //Rohrleitungsnetze
            foreach (var abwassersystem in abwasserErgebnis.Abwassersysteme)
                //Fließwege
                foreach (var fließweg in abwassersystem.Fließwege)
                    //Teilstrecken, die Fettabscheider enthalten
                    foreach (var schmutzwasserTeilstrecke in fließweg.Teilstrecken.Where(ts => ts.Medium == Domaintypes.Hydraulik.Medium.Schmutzwasser))
                    {
                        // Only components implementing IFettAbscheiderBauteil are kept; other
                        // component types on the section are ignored.
                        var fettAbscheiders = schmutzwasserTeilstrecke.Bauteile.OfType<IFettAbscheiderBauteil>().ToArray();
                        for (int i = 0; i < fettAbscheiders.Length; i++)
                        {
                            var fettAbscheiderBauteil = fettAbscheiders[i];

                            //Prüfen ob Bauteil erst einmal mitgenommen wird, mit aktuell hinzugefügten
                            if (allFettAbscheiders.All(t => t.Item1 != fettAbscheiderBauteil))
                                allFettAbscheiders.Add((fettAbscheiderBauteil, schmutzwasserTeilstrecke));
                        }
                    }

            foreach (var item in allFettAbscheiders)
            {
                Record fettAbscheiderRecord = GetFettAbscheiderRecord(materialRepository, manufacturerRepository, pickerDataRepository, item.Item1, item.Item2);
                records.Add(fettAbscheiderRecord);
            }

            // Called without separator or section, so most values come out null or empty. It still
            // resolves the fixed manufacturer's logo and QR URL, and ArtDerKücheUngleichKeine is
            // true, because null != "keine".
            Record emptyRecord = GetFettAbscheiderRecord(materialRepository, manufacturerRepository, pickerDataRepository);

            return new Table("Fettabscheider", emptyRecord, records);
        }

        /// <summary>
        /// Both optional parameters default to null; that is the path used for the empty record,
        /// and every lookup below is written with null-conditional access to survive it.
        /// </summary>
        private Record GetFettAbscheiderRecord(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, IGefiltertesPickerDataRepository pickerDataRepository, IFettAbscheiderBauteil fettAbscheider = null, AbwasserTeilstrecke teilstrecke = null)
        {
            IArticle article = null;
            // The manufacturer is fixed here rather than taken from the product, so the logo and
            // QR URL always refer to this one manufacturer.
            string manufacturerId = "aco";

            // With no section both results are null, which leaves the nested fixture table without
            // rows and the section QS field empty.
            var abwasserTsErgebnis = teilstrecke?.AuslegungsFall.GetAbwasserDaten();
            var fettverbraucherErgebnisse = abwasserTsErgebnis?.FettVerbraucherErgebnisse;

            // If the component's product is not an IFettAbscheider, no article is looked up and
            // the size and volume fields stay null.
            var fettAbscheiderProduct = fettAbscheider?.Produkt as IFettAbscheider;

            if (fettAbscheiderProduct != null)
            {
                article = materialRepository.TryGetArticle(fettAbscheiderProduct.DatanormLink.ToArticleLink());
            }

            var manufacturer = manufacturerRepository.TryGetManufacturer((ManufacturerId)manufacturerId);

            var imageSource = manufacturer?.TryGetLogo(manufacturerRepository);

            // Conversion runs only when a logo was found; otherwise the HerstellerLogo field is
            // null.
            var image = imageSource is not null ? ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(imageSource) : null;

            //Schmutzwasserabfluss nach Einrichtungsgegenstaenden Fettabscheiderübersicht
            Table table = GenerateTableSchmutzwasserAbflussNachEinrichtungsgegenständen(fettverbraucherErgebnisse, materialRepository);

            var sortiment = _derivat.Sortiment;
            // Null when no article resolved, so the QR URL is requested without an article number.
            var artikelnummer = article?.ArticleLink.ArticleNumber;

            //QR-Code von PDoc
            string qrcode = ArticlesExtensions.TryGetRalmeriaArticlesUrl(manufacturerId, artikelnummer, sortiment);

            // Each of the three lookups fetches the picker list for one factor and matches its Key
            // against the Id stored on the separator's Merkmale. With no separator or no matching
            // key the display name is null.
            var erschwernisFaktorDichteFdName = pickerDataRepository.GetAvailableValues("ErschwernisFaktorDichteFd").FirstOrDefault(e => e.Key == fettAbscheider?.Merkmale.ErschwernisFaktorDichteFdId)?.DisplayName;
            var erschwernisFaktorTemperaturFtName = pickerDataRepository.GetAvailableValues("ErschwernisFaktorTemperaturFt").FirstOrDefault(e => e.Key == fettAbscheider?.Merkmale.ErschwernisFaktorTemperaturFtId)?.DisplayName;
            var erschwernisFaktorReinigungFrName = pickerDataRepository.GetAvailableValues("ErschwernisFaktorReinigungFr").FirstOrDefault(e => e.Key == fettAbscheider?.Merkmale.ErschwernisFaktorReinigungFrId)?.DisplayName;

            Bitmap articleImage = null;
            // The product image is fetched only when an article resolved; otherwise Produktbild is
            // null.
            if (article is not null)
                articleImage = ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(materialRepository.TryGetImage(article.ArticleLink));

            var bitmap = articleImage;

            // Each field declares its type explicitly because the value may be null. The three
            // ...Faktor fields carry the stored picker Id, not the display name.
            Field[] fields = new[]
            {
                new Field("Produktbild", typeof(Bitmap), bitmap),
                new Field("Kurztext1", typeof(string), article?.ShortText1),
                new Field("Kurztext2", typeof(string), article?.ShortText2),
                new Field("HerstellerLogo", typeof(Bitmap), image),
                new Field("QrCode", typeof(string), qrcode),
                new Field("FettAbscheiderBauteilId", typeof(string), fettAbscheider?.BauteilId),
                new Field("NenngrößeVolumenstrom", typeof(Domaintypes.Hydraulik.Volumenstrom), fettAbscheiderProduct?.NenngrößeNs),
                new Field("SchlammfangVolumen", typeof(Domaintypes.Geometrie.Volumen), fettAbscheiderProduct?.SchlammfangInhalt),
                new Field("FettspeicherVolumen", typeof(Domaintypes.Geometrie.Volumen), fettAbscheiderProduct?.FettspeicherInhalt),
                new Field("FettAbscheiderFettAbfluss", typeof(Domaintypes.Hydraulik.Volumenstrom), fettAbscheider?.FettAbflussQs),
                new Field("FettAbscheiderNomialSize", typeof(Domaintypes.Hydraulik.Volumenstrom), fettAbscheider?.NominalSize),
                new Field("FettAbscheiderFettAbflussQsTypeDisplayName", typeof(string), fettAbscheider?.FettAbflussQsTypeDisplayName),
                new Field("ErschwernisFaktorDichteName", typeof(string), erschwernisFaktorDichteFdName),
                new Field("ErschwernisFaktorDichteFaktor", typeof(string), fettAbscheider?.Merkmale.ErschwernisFaktorDichteFdId),
                new Field("ErschwernisFaktorTemperaturName", typeof(string), erschwernisFaktorTemperaturFtName),
                new Field("ErschwernisFaktorTemperaturFaktor", typeof(string), fettAbscheider?.Merkmale.ErschwernisFaktorTemperaturFtId),
                new Field("ErschwernisFaktorReinigungName", typeof(string), erschwernisFaktorReinigungFrName),
                new Field("ErschwernisFaktorReinigungFaktor", typeof(string), fettAbscheider?.Merkmale.ErschwernisFaktorReinigungFrId),
                new Field("ArtDerKücheUngleichKeine", typeof(bool), fettAbscheider?.Merkmale.KüchenArtId != "keine"),
                new Field("FettAbscheiderMerkmaleGemessenerQs", typeof(Domaintypes.Hydraulik.Volumenstrom), fettAbscheider?.Merkmale.GemessenerQs),
                new Field("FettAbscheiderFettAbflussNutzung", typeof(Domaintypes.Hydraulik.Volumenstrom), fettAbscheider?.FettAbflussNutzung),
                new Field("FettAbscheiderMerkmaleKüchenArtId", typeof(string), fettAbscheider?.Merkmale.KüchenArtId),
                new Field("FettAbscheiderWasservolumenJeEssensportion", typeof(Domaintypes.Geometrie.Volumen), fettAbscheider?.WasserVolumenJeEssenNutzung),
                new Field("FettAbscheiderStoßbelastungsFaktorNutzung", typeof(double), fettAbscheider?.StoßbelastungsFaktorNutzung),
                new Field("FettAbscheiderMerkmaleMahlzeitenProTag", typeof(int?), fettAbscheider?.Merkmale.MahlzeitenProTag),
                new Field("FettAbscheiderMerkmaleBetriebsdauerProTag", typeof(double?), fettAbscheider?.Merkmale.BetriebsstundenProTag),
                new Field("AbwasserTeilstreckenErgebnisFettAbflussQs", typeof(Domaintypes.Hydraulik.Volumenstrom), abwasserTsErgebnis?.FettAbflussQs),
            };

            // The record carries the nested fixture table alongside its scalar fields.
            Record record = new Record(new[]
            {
                table
            },
            fields);
            return record;
        }

        //Schmutzwasserabfluss nach Einrichtungsgegenstaenden
        private static Table GenerateTableSchmutzwasserAbflussNachEinrichtungsgegenständen(List<AbwasserTeilstreckenErgebnis.FettVerbraucherErgebnis> fettVerbraucherErgebnisse,
            IMaterialRepository materialRepository)
        {
            // Produces one row per fixture result and, like the separator table, an empty record
            // built with no data.
            List<Record> records = [];
            // A null list, as in the empty separator record, gives a table with no rows instead of
            // failing.
            if (fettVerbraucherErgebnisse != null)
            {
                foreach (var fettVerbraucherErgebnis in fettVerbraucherErgebnisse)
                {
                    Record record = GetSchmutzwasserAbflussNachEinrichtungsgegenständenRecord(materialRepository, fettVerbraucherErgebnis);
                    records.Add(record);
                }
            }

            Record emptyRecord = GetSchmutzwasserAbflussNachEinrichtungsgegenständenRecord(materialRepository);

            return new Table("SchmutzwasserAbflussNachEinrichtungsgegenständen", emptyRecord, records);
        }

        /// <summary>
        /// Builds one fixture row; with the default null argument every value is null.
        /// </summary>
        private static Record GetSchmutzwasserAbflussNachEinrichtungsgegenständenRecord(IMaterialRepository materialRepository,
            AbwasserTeilstreckenErgebnis.FettVerbraucherErgebnis fettVerbraucherErgebnis = null)
        {
            IFettVerbraucher fettVerbraucher = fettVerbraucherErgebnis?.FettVerbraucher;

            string shortText1 = null;
            string shortText2 = null;

            // The article is looked up only when the fixture has a designed article, so fixtures
            // without one get no short texts.
            if (fettVerbraucher is not null && fettVerbraucher.AusgelegterArtikel != null)
            {
                var article = materialRepository.TryGetArticle(fettVerbraucher.AusgelegterArtikel.ToArticleLink());
                shortText1 = article?.ShortText1;
                shortText2 = article?.ShortText2;
            }
            
            // String concatenation treats null as empty, so a fixture without an article, or the
            // empty record, gets a Name of a single space. For example, texts "Sink" and null give
            // "Sink ".
            return new Record(new[]
            {
                new Field("Anzahl", typeof(int), fettVerbraucherErgebnis?.Anzahl),
                new Field("Name", typeof(string), shortText1 + " " + shortText2),
                new Field("VolumenstromQi", typeof(Domaintypes.Hydraulik.Volumenstrom), fettVerbraucherErgebnis?.FettAbflussQi),
                new Field("GleichzeitigkeitsfaktorZi", typeof(double), fettVerbraucherErgebnis?.GleichzeitigkeitsFaktorZi),
                new Field("Qs", typeof(Domaintypes.Hydraulik.Volumenstrom), fettVerbraucherErgebnis?.FettAbflussQs)
            }
            );
        }
    }
}
