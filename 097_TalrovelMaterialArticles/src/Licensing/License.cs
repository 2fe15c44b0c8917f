/*
 * Immutable set of feature flags granted to a manufacturer, covering product images, document
 * links, accessories, spare parts, successors, standards certification and technical data. Ranking
 * scores a license by counting its true flags.
 */
namespace Talrovel.Material.Articles.Licensing
{
    public class License
    {
        public License(bool productImagesVisible, bool documentLinksVisible, bool accessoriesVisible, bool sparePartsVisible, bool successorsVisible, bool standardsCertification, bool technicalDataVisible)
        {
            ProductImagesVisible = productImagesVisible;
            DocumentLinksVisible = documentLinksVisible;
            AccessoriesVisible = accessoriesVisible;
            SparePartsVisible = sparePartsVisible;
            SuccessorsVisible = successorsVisible;
            StandardsCertification = standardsCertification;
            TechnicalDataVisible = technicalDataVisible;
        }

        /// <summary>
        /// One instance with every flag off, ranking 0; unlike a null license, it still counts as
        /// licensed for the manufacturer filter.
        /// </summary>
        public static License Empty { get; } = new License(
            productImagesVisible: false, documentLinksVisible: false, accessoriesVisible: false, sparePartsVisible: false, successorsVisible: false, standardsCertification: false, technicalDataVisible: false);

        public bool ProductImagesVisible { get; }
        public bool DocumentLinksVisible { get; }
        public bool AccessoriesVisible { get; }
        public bool SparePartsVisible { get; }
        public bool SuccessorsVisible { get; }
        public bool StandardsCertification { get; }
        public bool TechnicalDataVisible { get; }
    }
}
