using System.Drawing;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
    /// <summary>
    /// The hydraulic schema of the water heater as the wizard pages show it: the chosen thermo box
    /// drawn with the document's options, or the no-preview picture while none is chosen.
    /// </summary>
    public class HydraulicTrinkwassererwärmerSchemaViewModel : ViewModelBase
    {
        private readonly IKtsImageGenerator _imageGenerator;
        private readonly BerechnungsOptionen _berechnungsOptionen;

        public HydraulicTrinkwassererwärmerSchemaViewModel(IKtsImageGenerator imageGenerator, BerechnungsOptionen berechnungsOptionen)
        {
            _imageGenerator = imageGenerator;
            _berechnungsOptionen = berechnungsOptionen;
        }

        public Bitmap SchemaBitmap { get; private set; }

        public void ShowSchema(ThermoBox thermoBox)
        {
            SchemaBitmap = thermoBox == null
                ? _imageGenerator.GenerateNoPreviewImage()
                : _imageGenerator.GenerateTrinkwassererwärmerImage(thermoBox, _berechnungsOptionen);
            OnPropertyChanged(nameof(SchemaBitmap));
        }
    }
}
