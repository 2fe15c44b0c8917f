/*
 * Collects everything a report entry for a sampling-point component shows: its id and symbol, a
 * medium icon, a product image, short texts, an article web address for a QR code, and its OKS
 * value together with the room name. All values are computed once in the constructor and stored in
 * settable properties. They draw on the component, the material and manufacturer repositories, the
 * derivative's assortment and the room repository. When the component has no designed article, the
 * product image and QR address stay null and the short text becomes a single space.
 */
using System;
using System.Drawing;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Ui.Wpf.Graphics;
namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class ProbenahmestellenReportModel
    {
        public ProbenahmestellenReportModel(IBauteilMitProbenahmeProperty bauteilMitProbenahmeProperty, 
            Medium medium, 
            IMaterialRepository materialRepository, 
            IManufacturerRepository manufacturerRepository, 
            Derivat derivat,
            IRaumRepository raumRepository) {
            
            Bauteilbezeichnung   = bauteilMitProbenahmeProperty.BauteilId;
            BauteilSymbolId = bauteilMitProbenahmeProperty.BauteilSymbolId;
            MediumImage = GetMediumImage(medium);
           

            // Ralmeria Webseite (QR-Code)
            ManufacturerData manufacturer = null;
            // The manufacturer is looked up only when both an article and its manufacturer id
            // exist. Otherwise the URL lookup receives a null manufacturer id.
            if (bauteilMitProbenahmeProperty.AusgelegterArtikel != null && bauteilMitProbenahmeProperty.AusgelegterArtikel.HerstellerId != null)
            {
                manufacturer = manufacturerRepository.TryGetManufacturer((ManufacturerId)bauteilMitProbenahmeProperty.AusgelegterArtikel.HerstellerId);
            }

            // ToArticleLink is called here and again on the next line. Both results are null when
            // the component has no designed article.
            var articleNumber = bauteilMitProbenahmeProperty.AusgelegterArtikel?.ToArticleLink().ArticleNumber ;
            var articleLink = bauteilMitProbenahmeProperty.AusgelegterArtikel?.ToArticleLink();
            
            BauteilMitProbenahmePropertyProduktbild = articleLink != null ? materialRepository.TryGetBitmap(articleLink) : null;
            var sortiment = derivat.Sortiment;
            // The address is built from the manufacturer id, the article number and the
            // derivative's assortment.
            BauteilMitProbenahmePropertyQrCode = TryGetArticleUrl(manufacturer?.ManufacturerId, articleNumber, sortiment);

            var kurzTexte = articleLink != null ? GetKurzTexte(materialRepository, articleLink) : null;
            // Joins the two short texts with a space. Null texts interpolate as empty strings, so
            // a component without an article gets a single space.
            BauteilMitProbenahmePropertyKurzText = $"{kurzTexte?.Item1} {kurzTexte?.Item2}";

            // A missing OKS is replaced by "-", and that placeholder is also what the room lookup
            // receives.
            Oks = GetOks(bauteilMitProbenahmeProperty.OKS);
            var raumInfo = raumRepository.TryGetRaumInfo(Oks);
            Raumname = raumInfo?.Raum.Name;
            // For example, OKS "1.OG" with room "Bad" gives "1.OG - Bad". Without room info, only
            // the OKS value remains.
            OksMitRaumname = Oks + (Raumname == null ? "" :  " - " + Raumname);
        }

        private System.Drawing.Bitmap GetMediumImage(Medium medium)
        {
            // Loads an embedded icon named after the medium. Any other medium gets no image.
            return medium switch
            {
                Medium.PWC => ImageHelper.CreateBitmapFromEmbeddedResource(this, "PWC"),
                Medium.PWH => ImageHelper.CreateBitmapFromEmbeddedResource(this, "PWH"),
                Medium.PWH_C => ImageHelper.CreateBitmapFromEmbeddedResource(this, "PWH_C"),
                _ => null
            };
        }

        private string GetOks(string oks)
        {
            if (!string.IsNullOrEmpty(oks))
                return oks;
            return "-";
        }

        public string BauteilMitProbenahmePropertyQrCode { get; set; }
        public string BauteilMitProbenahmePropertyKurzText { get; set; }
        public string Raumname {get; set;}
        public string OksMitRaumname {get; set;}
        public Bitmap BauteilMitProbenahmePropertyProduktbild { get; set; }
        public string Bauteilbezeichnung { get; set; }
        public string BauteilSymbolId { get; set; }
        public Bitmap MediumImage { get; set; }
        public string Oks { get; set; }
        
        private Tuple<string, string> GetKurzTexte(IMaterialRepository materialRepository, ArticleLink articleLink)
            {
                var article = materialRepository.TryGetArticle(articleLink);
                return new Tuple<string, string>(article?.ShortText1, article?.ShortText2);
            }

        private string TryGetArticleUrl(string herstellerId, string articleId, string sortiment)
        {
            return ArticlesExtensions.TryGetRalmeriaArticlesUrl(herstellerId, articleId, sortiment);
        }
    }
}
