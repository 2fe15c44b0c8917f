using System.Drawing;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.Services.Visualization.Baugruppe;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
    /// <summary>
    /// The hydraulic schema of the energy store as the wizard pages show it: the chosen thermo tank
    /// drawn with the document's options, or the no-preview picture while none is chosen.
    /// </summary>
    public class HydraulicEnergiespeicherSchemaViewModel : ViewModelBase
    {
        private readonly IKtsImageGenerator _imageGenerator;
        private readonly BerechnungsOptionen _berechnungsOptionen;

        public HydraulicEnergiespeicherSchemaViewModel(IKtsImageGenerator imageGenerator, BerechnungsOptionen berechnungsOptionen)
        {
            _imageGenerator = imageGenerator;
            _berechnungsOptionen = berechnungsOptionen;
        }

        public Bitmap SchemaBitmap { get; private set; }

        public void ShowSchema(ThermoTank thermoTank)
        {
            SchemaBitmap = thermoTank == null
                ? _imageGenerator.GenerateNoPreviewImage()
                : _imageGenerator.GenerateEnergiespeicherImage(thermoTank, _berechnungsOptionen);
            OnPropertyChanged(nameof(SchemaBitmap));
        }
    }
}
