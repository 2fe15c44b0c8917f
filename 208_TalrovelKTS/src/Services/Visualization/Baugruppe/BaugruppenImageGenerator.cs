/*
 * Builds a composite picture of an assembly. The thermo box image and the thermo tank image are
 * fetched from ImageRepository, each gets its name label from KtsLabelingService, and
 * ArrangeBitmapService places them side by side, box first. GenerateBaugruppenImage copies the
 * assembly parts and calculation options into fields that the private Create methods read, so
 * those methods work only after that call has set the fields. Disposing the generator disposes the
 * ProductPlacementService it was given.
 */
namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Talrovel.KTS.Database;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.KTS.Material.Services.ProductPlacement;
    using Talrovel.Ui.Wpf.Graphics;

    public class BaugruppenImageGenerator :IDisposable, IBaugruppenImageGenerator
    {
        #region private members

        private readonly KtsLabelingService _ktsBaugruppenImageLabelingService;
        private readonly ProductPlacementService _productFinderService;
        private readonly ImageRepository _imageDataRepository;
        /// <summary>
        /// Overwritten on every GenerateBaugruppenImage call; the constructor does not set it.
        /// </summary>
        private BerechnungsOptionen _berechnungsOptionen;
        private ThermoBox _thermoBox;
        private ThermoTank _thermoTank;

        #endregion


        /// <summary>
        /// Disposes the injected ProductPlacementService, so the caller must not use that service
        /// after disposing this generator.
        /// </summary>
        public void Dispose()
        {
            if (_productFinderService != null)
                _productFinderService.Dispose();
        }

        public BaugruppenImageGenerator(ProductPlacementService productFinderService,
            KtsLabelingService ktsBaugruppenImageLabelingService, ImageRepository imageDataRepository)
        {
            _imageDataRepository = imageDataRepository;
            _ktsBaugruppenImageLabelingService = ktsBaugruppenImageLabelingService;
            _productFinderService = productFinderService;
        }

        public Bitmap GenerateNoPreviewImage()
        {
            // Falls back to an embedded image named NoPreview; no label is added.
            Bitmap result = ImageHelper.CreateBitmapFromEmbeddedResource(this, "NoPreview");
            return result;
        }

        public Bitmap GenerateBaugruppenImage(KtsBaugruppe ktsBaugruppe, BerechnungsOptionen berechnungsOptionen)
        {
            _berechnungsOptionen = berechnungsOptionen;
            _thermoBox = ktsBaugruppe.ThermoBox;
            _thermoTank = ktsBaugruppe.ThermoTank;
            ArrangeBitmapService arrangeService = new ArrangeBitmapService();
            Bitmap thermoBoxBitmap = CreateThermoBoxBitmap();
            arrangeService.AddHorizontalBitmap(thermoBoxBitmap);
            Bitmap thermoTankBitmap = CreateThermoTankBitmap();
            arrangeService.AddHorizontalBitmap(thermoTankBitmap);

            return arrangeService.ResultingBitmap;
        }

        /// <summary>
        /// Fügt die Beschriftung mit der Bezeichnung der Thermobox in das Bitmap ein
        /// </summary>
        private Bitmap CreateThermoBoxBitmap()
        {
            var bitmap = _imageDataRepository.GetImage(_thermoBox, _thermoBox.AnzahlInKaskade, false);
            var labeledBitmap = _ktsBaugruppenImageLabelingService.LabelThermoBoxBitmap(bitmap, _thermoBox);
            return labeledBitmap;
        }

        /// <summary>
        /// Erzeugt das beschriftete Bild des Thermotanks
        /// </summary>
        private Bitmap CreateThermoTankBitmap()
        {
            // The three-way valve option from the primary circuit settings selects the tank image
            // variant; the box image always uses false.
            var bitmap = _imageDataRepository.GetImage(_thermoTank, _thermoTank.AnzahlInKaskade, _berechnungsOptionen.PrimärkreisOptionen.MitDreiwegeVentil);
            var labeledBitmap = _ktsBaugruppenImageLabelingService.LabelThermoTankBitmap(bitmap, _thermoTank);
            return labeledBitmap;
        }


    }
}
