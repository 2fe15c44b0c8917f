/*
 * Produces preview bitmaps for the selected units. A null ThermoBox or ThermoTank gives the
 * no-product image; otherwise the ImageRepository picks the schematic by type, cascade count and
 * mixer flag. The heat generator and no-product images are fixed embedded resources.
 */
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Ui.Wpf.Graphics;
using System.Drawing;

namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    public class KtsImageGenerator : IKtsImageGenerator
    {
        private readonly ImageRepository _imageDataRepository;

        public KtsImageGenerator(ImageRepository imageDataRepository)
        {
            _imageDataRepository = imageDataRepository;
        }

        public Bitmap GenerateNoPreviewImage()
        {
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, "NoProduct");
        }

        public Bitmap GenerateTrinkwassererwärmerImage(ThermoBox thermoBox, BerechnungsOptionen berechnungsOptionen)
        {
            if (thermoBox == null)
            {
                return GenerateNoPreviewImage();
            }

            // Boxes are always requested without a three-way mixer, the only box variant the
            // repository lists.
            return _imageDataRepository.GetImage(thermoBox, thermoBox.AnzahlInKaskade, false);
        }

        public Bitmap GenerateEnergiespeicherImage(ThermoTank thermoTank, BerechnungsOptionen berechnungsOptionen)
        {
            if (thermoTank == null)
            {
                return GenerateNoPreviewImage();
            }

            // The tank variant follows the primary-circuit three-way valve option. More than four
            // tanks in cascade have no table entry, so the repository throws.
            return _imageDataRepository.GetImage(
                thermoTank,
                thermoTank.AnzahlInKaskade,
                berechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil);
        }

        public Bitmap GenerateHeizkreisImage(bool mitDreiwegeVentil)
        {
            return _imageDataRepository.GetHeizkreisImage(mitDreiwegeVentil);
        }

        public Bitmap GenerateWärmeerzeugerImage()
        {
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, "Erzeuger");
        }
    }
}
