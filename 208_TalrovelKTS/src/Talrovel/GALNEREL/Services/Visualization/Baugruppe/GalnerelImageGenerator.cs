/*
 * Supplies the preview bitmaps for the assembly. ThermoBox and ThermoTank images come from
 * ImageRepository by cascade count, and the heating-circuit image is chosen by the valve setting.
 * The no-preview and heat-generator images are loaded straight from embedded resources.
 */
using System.Drawing;
using Talrovel.Common.Graphics;
using Talrovel.GALNEREL.Services.Berechnung;
using Talrovel.GALNEREL.ObjectModel;

namespace Talrovel.GALNEREL.Services.Visualization.Baugruppe
{
    public class GalnerelImageGenerator : IGalnerelImageGenerator
    {
        private readonly ImageRepository _imageDataRepository;

        public GalnerelImageGenerator(ImageRepository imageDataRepository)
        {
            this._imageDataRepository = imageDataRepository;
        }

        public Bitmap GenerateNoPreviewImage()
        {
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, "NoProduct");
        }

        public Bitmap GenerateTrinkwassererwärmerImage(ThermoBox thermoBox, BerechnungsOptionen berechnungsOptionen)
        {
            if (thermoBox == null)
            {
                return this.GenerateNoPreviewImage();
            }

            // A null box falls back to the no-preview image, and berechnungsOptionen is not read.
            // False is passed for the mixer because the repository holds ThermoBox images only for
            // the case without one.
            return this._imageDataRepository.GetImage(thermoBox, thermoBox.AnzahlInKaskade, false);
        }

        public Bitmap GenerateEnergiespeicherImage(ThermoTank thermoTank, BerechnungsOptionen berechnungsOptionen)
        {
            if (thermoTank == null)
            {
                return this.GenerateNoPreviewImage();
            }

            // The primary circuit's three-way valve setting chooses between the mixer images and
            // the direct tank images.
            return this._imageDataRepository.GetImage(
                thermoTank,
                thermoTank.AnzahlInKaskade,
                berechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil);
        }

        public Bitmap GenerateHeizkreisImage(bool mitDreiwegeVentil)
        {
            return this._imageDataRepository.GetHeizkreisImage(mitDreiwegeVentil);
        }

        public Bitmap GenerateWärmeerzeugerImage()
        {
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, "Erzeuger");
        }
    }
}
