/*
 * The images shown with a product: the manufacturer's logo and the product picture.
 */
using System.Windows.Media;
using Talrovel.ralmeria.Export.Contracts;

namespace Talrovel.Revit.Ralmeria.ViewModels
{
    public class ManufacturerAndProductImage
    {
        public ProductLink ProductLink { get; }

        public ImageSource ManufacturerImage { get; }

        public ImageSource ProductImage { get; }

        public ManufacturerAndProductImage(ProductLink productLink, ImageSource manufacturerImage, ImageSource productImage)
        {
            ProductLink = productLink;
            ManufacturerImage = manufacturerImage;
            ProductImage = productImage;
        }
    }
}
