/*
 * Holds the display data for one article in a product-series assignment, together with its
 * product, series information and an image that is read on demand from a LazyBitmap.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Material.Implementation;
using Talrovel.Material.Articles.Contract;
using Talrovel.Material.TechnicalData;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.ProduktZuweisung
{
    internal class ProduktFolgeArtikel
    {
        private readonly LazyBitmap _lazyProduktbild;

        public ProduktFolgeArtikel()
        {
        }

        public ProduktFolgeArtikel(LazyBitmap lazyProduktbild)
        {
            _lazyProduktbild = lazyProduktbild;
        }

        public IArticle? Artikel { get; set; }

        public string? ArtikelNummer { get; set; }

        public DatanormLink? DatanormLink { get; set; }

        public ImageSource? HerstellerLogo { get; set; }

        public string? Name { get; set; }

        public IProdukt? Produkt { get; set; }

        /// <summary>
        /// This is null when the object was built with the parameterless constructor, because
        /// _lazyProduktbild is then never assigned; otherwise the LazyBitmap is read on each
        /// access.
        /// </summary>
        public ImageSource? Produktbild => _lazyProduktbild?.BitmapImage;

        public ProduktFolgeInfo? ProduktFolgeInfo { get; set; }
    }
}
