/*
 * Turns waste-water consumer rows and the rainwater presets into report tables. A consumer row
 * whose product resolves to an article takes its short texts and image from the material
 * repository. Any other row falls back to its own name and a placeholder image. The preset table
 * combines the rainwater options with the place of the nearest rain-intensity location for the
 * project's postal code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Graphics;
using Talrovel.Common;
using Talrovel.Ui.Wpf.Graphics;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Reporting.Common.ReportGenerator;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.GeoInfoRepository;
using Talrovel.GeoInfoRepository.Model;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    internal partial class WasteWaterReportGenerator : IReportGenerator
    {
        /// <summary>
        /// Builds one record per consumer row, always with the same six fields in the same order,
        /// whichever source the texts and image come from.
        /// </summary>
        private Table GetTableAbwasserVerbraucher(string tableName, IEnumerable<AbwasserVerbraucherZeile> abwasserVerbraucher)
        {
            var records = new List<Record>();
            Talrovel.Material.Articles.Contract.IArticle article = null;
            // Reuses the array if the caller passed one, otherwise materialises the sequence once
            // so that Any and the loop do not enumerate it twice.
            var abwasserVerbraucherZeilen = abwasserVerbraucher as AbwasserVerbraucherZeile[] ?? abwasserVerbraucher.ToArray();
            // An empty input yields one record whose fields carry names and types but no values,
            // so the table keeps its columns.
            if (!abwasserVerbraucherZeilen.Any())
            {
                records.Add(new Record(new Field(nameof(AbwasserVerbraucherZeile.Bezeichnung), typeof(string)), new Field(nameof(AbwasserVerbraucherZeile.Anzahl), typeof(int)), new Field(nameof(AbwasserVerbraucherZeile.AnschlussWert), typeof(Volumenstrom)), new Field("Kurztext1", typeof(string)), new Field("Kurztext2", typeof(string)), new Field("Image", typeof(Bitmap))));

            }
            foreach (AbwasserVerbraucherZeile abwasserVerbraucherZeile in abwasserVerbraucherZeilen)
            {
                var produkt = abwasserVerbraucherZeile.Produkt;
                // Reset for each row so that a row without a product cannot inherit the article
                // found for the row before it.
                article = null;
                if (produkt != null)
                {
                    article = _materialRepository.TryGetArticle(produkt.DatanormLink.ToArticleLink());
                }

                // Without an article, Kurztext1 repeats the row's Bezeichnung, Kurztext2 is empty
                // and the placeholder image is loaded from the resources again for each such row.
                if (article == null)
                {
                    var image = ImageHelper.ConvertToBitmap(ImageHelper.CreateBitmapImageFromResource(this, "\\Images\\dummy1x1.png"));
                    records.Add(new Record(new Field(nameof(AbwasserVerbraucherZeile.Bezeichnung), typeof(string), abwasserVerbraucherZeile.Bezeichnung), new Field(nameof(AbwasserVerbraucherZeile.Anzahl), typeof(int), abwasserVerbraucherZeile.Anzahl), new Field(nameof(AbwasserVerbraucherZeile.AnschlussWert), typeof(Volumenstrom), abwasserVerbraucherZeile.AnschlussWert), new Field("Kurztext1", typeof(string), abwasserVerbraucherZeile.Bezeichnung), new Field("Kurztext2", typeof(string), string.Empty), new Field("Image", typeof(Bitmap), image)));
                }
                // The two branches exclude each other, so each row adds exactly one record; here
                // the image is fetched from the repository by the article's link.
                if (article != null)
                {
                    records.Add(new Record(new Field(nameof(AbwasserVerbraucherZeile.Bezeichnung), typeof(string), abwasserVerbraucherZeile.Bezeichnung), new Field(nameof(AbwasserVerbraucherZeile.Anzahl), typeof(int), abwasserVerbraucherZeile.Anzahl), new Field(nameof(AbwasserVerbraucherZeile.AnschlussWert), typeof(Volumenstrom), abwasserVerbraucherZeile.AnschlussWert), new Field("Kurztext1", typeof(string), article.ShortText1), new Field("Kurztext2", typeof(string), article.ShortText2), new Field("Image", typeof(Bitmap), _materialRepository.TryGetImage(article.ArticleLink))));
                }

            }
            return new Table(tableName, records);
        }

        public void IncrementProgress()
        {
            _wasteWaterReportModel.IncrementProgress();
        }

        /// <summary>
        /// Produces a table with a single record. The place is looked up only when the project has
        /// a non-empty postal code; with no code, or no location found, the Ort field stays null
        /// through the ?. operator.
        /// </summary>
        private Table GetDruckentwässerungsVoreinstellungenTabelle()
        {
            RegenspendeMitOrtsInformationen regenspendeMitOrtsInformationen = null;
            var postleitzahl = _projektPostLeitZahlGetter();
            if (!string.IsNullOrEmpty(postleitzahl))
            {
                // A new repository instance is created on every call.
                var geoInfoRepository = new GeoInfoRepository.GeoInfoRepository();
                regenspendeMitOrtsInformationen = geoInfoRepository.TryGetNearestRegenspendeMitOrtsInformationenFromPostleitzahl(postleitzahl);
            }

            // Double quotes around the place name are trimmed; NachKostraDwd is true exactly when
            // the rain intensity is not a fixed value.
            var records = new List<Record>
            {
                new Record(new Field("RegenhäufigkeitInJahren", typeof(string), _regenwasserOptions.Regenhäufigkeit.GetDescription()), new Field("RegenhäufigkeitNotentwässerungInJahren", typeof(string), _regenwasserOptions.RegenhäufigkeitNotentwässerung.GetDescription()), new Field("RegenspendeInLtrProSMalHa", typeof(double), _regenwasserOptions.Regenspende), new Field("RegenspendeNotentwässerungInLtrProSMalHa", typeof(double), _regenwasserOptions.RegenspendeNotentwässerung), new Field("Postleitzahl", typeof(string), postleitzahl), new Field("Ort", typeof(string), regenspendeMitOrtsInformationen?.OrtDerRegenspende.Trim('"')), new Field("NachKostraDwd", typeof(bool), !_regenwasserOptions.IstFestgelegteRegenspende), new Field("MitNotentwässerungsSchutz", typeof(bool), _regenwasserOptions.IstNotentwässerungsSchutz), new Field("MaximaleStauhöhe", typeof(Länge), _regenwasserOptions.MaximalZulässigeStauhöhe), new Field("MitSicherheitszuschlag", typeof(bool), _regenwasserOptions.IstSicherheitsZuschlag))
            };

            return new Table("DruckentwässerungsVoreinstellungen", records);
        }

    }
}
