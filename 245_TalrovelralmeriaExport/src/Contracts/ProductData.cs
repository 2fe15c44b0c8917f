/*
 * What the ralmeria service tells of one product: its texts, documents and images, for the link
 * (and quantity) it was asked for.
 */
using System.Collections.Generic;

namespace Talrovel.ralmeria.Export.Contracts
{
    public class ProductData
    {
        public ProductLink ProductLink { get; }

        public string ShortText1 { get; }

        public string ShortText2 { get; }

        public IEnumerable<DocumentReference> DocumentReferences { get; }

        /// <summary>
        /// Address of the product image, or null when the service has none.
        /// </summary>
        public string ImageUrl { get; }

        /// <summary>
        /// Address of the manufacturer's logo.
        /// </summary>
        public string ManufacturerUrl { get; }

        public ProductData(ProductLink productLink, string shortText1, string shortText2, IEnumerable<DocumentReference> documentReferences, string imageUrl, string manufacturerUrl)
        {
            ProductLink = productLink;
            ShortText1 = shortText1;
            ShortText2 = shortText2;
            DocumentReferences = documentReferences;
            ImageUrl = imageUrl;
            ManufacturerUrl = manufacturerUrl;
        }

        public override string ToString()
        {
            return ProductLink + " " + ShortText1;
        }
    }
}
