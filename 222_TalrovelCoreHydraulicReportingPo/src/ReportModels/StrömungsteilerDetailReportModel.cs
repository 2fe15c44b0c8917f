/*
 * Gathers what one flow divider's detail report page shows. It reads a single
 * PwcStrömungsteilerAnalyseResult and copies its ring pipe figures, flow rates and article data
 * into plain properties. Three private setters fill, in turn, the divider itself, the largest
 * downstream WC consumer and the largest downstream flushing consumer. Each setter looks up the
 * manufacturer and article through the repositories and leaves the text, QR code and image
 * properties null when the article link or manufacturer is missing. The characteristic curve chart
 * is not drawn in the constructor; a delegate that creates it is handed to a LazyChartImage.
 */
using System;
using System.Drawing;
using Talrovel.Common.Installation;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.TelerikUtils.Dashboard;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Common.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.Views.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class StrömungsteilerDetailReportModel
    {
        /// <summary>
        /// Supplies the Sortiment for the article URL lookups. The constructor assigns it first
        /// because all three setters read it.
        /// </summary>
        private readonly Derivat _derivat;
        /// <summary>
        /// Holds the chart factory delegate, which captures the analysis result and the Kennlinien
        /// dependencies built in the constructor.
        /// </summary>
        private readonly LazyChartImage _lazyKennlinienChartImage;

        public string TeilstreckenNummer { get; set; }

        public string StrömungsteilerKurzText1 { get; set; }
        public string StrömungsteilerKurzText2 { get; set; }
        public string StrömungsteilerQrCode { get; set; }

        public Bitmap StrömungsteilerProuktImage { get; set; }

        /// <summary>
        /// Read-only; it has no backing bitmap of its own and returns whatever
        /// _lazyKennlinienChartImage.Bitmap yields.
        /// </summary>
        public Bitmap StrömungsteilerKennlinienChart
        {
            get
            {
                return _lazyKennlinienChartImage.Bitmap;
            }
        }

        /// <summary>
        /// Stays 0 when the result has no RingDimension, because SetStrömungsteilerDetails assigns
        /// it only when a value is present.
        /// </summary>
        public int RingNennweite { get; set; }
        public string RingRohrwerkstoff { get; set; }
        public string RingRohrProduktBeschreibung { get; set; }
        public Länge RingLänge { get; set; }
        public ZetaWert RingSummeZeta { get; set; }
        /// <summary>
        /// These two counts are null whenever the result has no largest downstream WC consumer.
        /// </summary>
        public int? RingAnzahlWcsWasseraustausch { get; set; }
        public int? RingAnzahlWcsNachgeschaltet { get; set; }

        public Volumenstrom MinTurbulenz { get; set; }

        /// <summary>
        /// The flow rates come in triplets per column. The Wc and Spül values come from the largest
        /// downstream consumer of that kind and are null when it is absent. The Nach values come
        /// from the divider result itself.
        /// </summary>
        public Volumenstrom? VolumenstromNachgeschaltetWc { get; set; }
        public Volumenstrom? VolumenstromNachgeschaltetSpül { get; set; }
        public Volumenstrom? VolumenstromNachgeschaltetNach { get; set; }

        public Volumenstrom? VolumenstromDurchgangWc { get; set; }
        public Volumenstrom? VolumenstromDurchgangSpül { get; set; }
        public Volumenstrom? VolumenstromDurchgangNach { get; set; }

        public Volumenstrom? VolumenstromRingWc { get; set; }
        public Volumenstrom? VolumenstromRingSpül { get; set; }
        public Volumenstrom? VolumenstromRingNach { get; set; }

        public string WcKurzText1 { get; set; }
        public string WcKurzText2 { get; set; }
        public string WcQrCode { get; set; }
        public Bitmap WcProuktImage { get; set; }

        public string SpülverbraucherKurzText1 { get; set; }
        public string SpülverbraucherKurzText2 { get; set; }
        public string SpülverbraucherQrCode { get; set; }
        public Bitmap SpülverbraucherProuktImage { get; set; }

        public DashboardButtonStatus DashboardButtonStatus { get; }
        public Bitmap DashboardBitmap { get; }

        /// <summary>
        /// Order matters: _derivat must be set before any Set...Details call. The divider details,
        /// dashboard data and chart delegate come next, then the WC and flushing consumer details.
        /// </summary>
        public StrömungsteilerDetailReportModel(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult, INormVolumenstromRepository normVolumenstromRepository,ITechnischeDatenRepository technischeDatenRepository, Derivat derivat)
        {
            _derivat = derivat;

            SetStrömungsteilerDetails(manufacturerRepository,materialRepository,pwcStrömungsteilerAnalyseResult);
            DashboardButtonStatus = pwcStrömungsteilerAnalyseResult.GetDashboardButtonStatus();

            TeilstreckenNummer = pwcStrömungsteilerAnalyseResult.Durchgangsteilstrecke.Name;
            // Loads the "arrow_loop" image from the embedded resources of this class's assembly
            // and shows it next to the dashboard status.
            DashboardBitmap = ImageHelper.CreateBitmapFromEmbeddedResource(this, "arrow_loop");

            // The last argument is a resolver that ignores both of its parameters and returns this
            // analysis result. The curve code therefore sees this divider's result whatever it
            // asks for.
            var kennlinienDependencies = new TrinkwasserKennlinienDependencies(materialRepository,manufacturerRepository,technischeDatenRepository, normVolumenstromRepository, null, (_, _) => pwcStrömungsteilerAnalyseResult);
           
            // Only the delegate is created here; KennlinienBitmapFactory.Create runs when the
            // LazyChartImage produces its bitmap. The ring's passage segment and the flow path
            // come from the same result as the divider.
            _lazyKennlinienChartImage = new LazyChartImage(() =>
                KennlinienBitmapFactory.Create(kennlinienDependencies, pwcStrömungsteilerAnalyseResult.Strömungsteiler,
                    pwcStrömungsteilerAnalyseResult.Ringleitung.DurchgangsTeilstrecke, null, 1000, 400, true, false, pwcStrömungsteilerAnalyseResult.Fließweg, null, (_,_) => pwcStrömungsteilerAnalyseResult, false));

            SetWcDetails(manufacturerRepository, materialRepository, pwcStrömungsteilerAnalyseResult);
            SetSpüleinheitDetails(manufacturerRepository, materialRepository, pwcStrömungsteilerAnalyseResult);
        }

        private void SetSpüleinheitDetails(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
        {
            // If there is no largest downstream flushing consumer, the null-conditional chain
            // yields null. All Spül properties then stay null.
            var articleLinkWc = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.ArticleLink;

            // The manufacturer lookup runs before the link is null-checked. Only its non-null
            // result is used below.
            var manufacturerWc = manufacturerRepository.TryGetManufacturer(articleLinkWc?.ManufacturerId);

            var sortiment = _derivat.Sortiment;

            if (articleLinkWc != null)
            {
                // A missing manufacturer leaves only the QR code null; short texts and image are
                // still fetched from the article link.
                SpülverbraucherQrCode = manufacturerWc != null ? TryGetArticleUrl(manufacturerWc.ManufacturerId, articleLinkWc.ArticleNumber, sortiment) : null;
                var kurzTexte = GetKurzTexte(materialRepository, articleLinkWc);
                SpülverbraucherKurzText1 = kurzTexte.Item1;
                SpülverbraucherKurzText2 = kurzTexte.Item2;
                SpülverbraucherProuktImage = materialRepository.TryGetBitmap(articleLinkWc);
            }

            // These are set outside the if, so they are filled whenever the consumer exists, even
            // if it has no article link.
            VolumenstromNachgeschaltetSpül = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.Volumenstrom;
            VolumenstromDurchgangSpül = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.DurchgangsVolumenstrom;
            VolumenstromRingSpül = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterSpülVerbraucher?.RingVolumenstrom;

        }

        private void SetWcDetails(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
        {
            // The ?. applies only to the consumer; Wc is dereferenced directly once a consumer
            // exists.
            var articleLinkWc = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc.ArticleLink;

            var manufacturerWc = manufacturerRepository.TryGetManufacturer(articleLinkWc?.ManufacturerId);

            var sortiment = _derivat.Sortiment;

            if (articleLinkWc!=null)
            {
                WcQrCode = manufacturerWc != null ? TryGetArticleUrl(manufacturerWc.ManufacturerId, articleLinkWc.ArticleNumber, sortiment) : null;
                var kurzTexte = GetKurzTexte(materialRepository, articleLinkWc);
                WcKurzText1 = kurzTexte.Item1;
                WcKurzText2 = kurzTexte.Item2;
                WcProuktImage = materialRepository.TryGetBitmap(articleLinkWc);
            }

            VolumenstromNachgeschaltetWc = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc.Volumenstrom;
            VolumenstromDurchgangWc = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc.DurchgangsVolumenstrom;
            VolumenstromRingWc = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.Wc.RingVolumenstrom;

        }

        private void SetStrömungsteilerDetails(IManufacturerRepository manufacturerRepository, IMaterialRepository materialRepository, PwcStrömungsteilerAnalyseResult pwcStrömungsteilerAnalyseResult)
        {
            ManufacturerData manufacturer = null;

            var strömungsteiler = pwcStrömungsteilerAnalyseResult.Strömungsteiler;

            // The manufacturer comes from the product's Datanorm link, while the article number
            // comes from the designed article. Both must resolve before any divider article data
            // is filled.
            if (strömungsteiler.Produkt?.DatanormLink?.HerstellerId != null)
            {
                manufacturer = manufacturerRepository.TryGetManufacturer(strömungsteiler.Produkt.DatanormLink.HerstellerId);
            }

            var articleNumber = strömungsteiler.AusgelegterArtikel?.ToArticleLink().ArticleNumber;


            if (manufacturer != null && articleNumber != null)
            {
                var sortiment = _derivat.Sortiment;
                // The same conversion as for articleNumber is repeated to get the full link for
                // the text and image lookups.
                var articleLinkStömungsteiler = strömungsteiler.AusgelegterArtikel.ToArticleLink();

                StrömungsteilerQrCode = TryGetArticleUrl(manufacturer.ManufacturerId, articleNumber, sortiment);
                var kurzTexte = GetKurzTexte(materialRepository, articleLinkStömungsteiler);
                StrömungsteilerKurzText1 = kurzTexte.Item1;
                StrömungsteilerKurzText2 = kurzTexte.Item2;
                StrömungsteilerProuktImage = materialRepository.TryGetBitmap(articleLinkStömungsteiler);
            }

            var decharge = pwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom;
            var ring = pwcStrömungsteilerAnalyseResult.RingVolumenstrom;
            // The downstream total is passage plus ring: 0.2 and 0.1 give 0.3. If either flow rate
            // is null, the sum is null rather than a partial value.
            VolumenstromNachgeschaltetNach = (decharge == null || ring == null) ? (Volumenstrom?)null : decharge.Value + ring.Value;
            VolumenstromDurchgangNach = pwcStrömungsteilerAnalyseResult.DurchgangsVolumenstrom;
            VolumenstromRingNach = pwcStrömungsteilerAnalyseResult.RingVolumenstrom;

            MinTurbulenz = pwcStrömungsteilerAnalyseResult.TurbulenzPunkt;

            if (pwcStrömungsteilerAnalyseResult.RingDimension != null)
            {
                RingNennweite = pwcStrömungsteilerAnalyseResult.RingDimension.Value;
            }

            RingRohrwerkstoff = pwcStrömungsteilerAnalyseResult.RingWerkstoff;
            // The description is built from the ring pipe's product link together with its
            // material name.
            RingRohrProduktBeschreibung = materialRepository.GetRohrProduktBeschreibung(pwcStrömungsteilerAnalyseResult.RingRohrProduktLink, pwcStrömungsteilerAnalyseResult.RingWerkstoff);
            RingLänge = pwcStrömungsteilerAnalyseResult.RingLänge;
            RingSummeZeta = pwcStrömungsteilerAnalyseResult.SummeZetaRing;
            // Both counts come from the largest downstream WC consumer and are null when none
            // exists.
            RingAnzahlWcsNachgeschaltet = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.AnzahlNachgeschalteteWcs;
            RingAnzahlWcsWasseraustausch = pwcStrömungsteilerAnalyseResult.GrößterNachgeschalteterWcVerbraucher?.AnzahlSpülungenFürVollständigenWasserwechsel;
        }

        /// <summary>
        /// Returns both short texts of the article, or two nulls when TryGetArticle finds none.
        /// </summary>
        private Tuple<string, string> GetKurzTexte(IMaterialRepository materialRepository, ArticleLink articleLink)
        {
            var article = materialRepository.TryGetArticle(articleLink);
             return new Tuple<string, string>(article?.ShortText1, article?.ShortText2);
        }

        /// <summary>
        /// The Sortiment from _derivat is passed through so the URL matches the current product
        /// range.
        /// </summary>
        private string TryGetArticleUrl(string herstellerId, string articleId, string sortiment)
        {
           return ArticlesExtensions.TryGetRalmeriaArticlesUrl(herstellerId, articleId, sortiment);
        }
    }
}
