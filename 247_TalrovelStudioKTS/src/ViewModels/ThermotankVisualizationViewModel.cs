/*
 * View model for the thermotank dialog. SetThermoTank stores the tank, renders its picture into
 * ThermoTank through the injected ThermoTankImageGenerator, and then signals one change for all
 * properties. Bauhöhe, VolumenKlöpperböden, Durchmesser and Kippmass read straight from the stored
 * tank and are null while none is set. The volume and sensor-distance properties are plain values
 * that raise no notification when set.
 */
using System.Drawing;
using System.Drawing.Imaging;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.KTS.ObjectModel;
using Talrovel.KTS.Services.Visualization.Thermotank;
using Talrovel.Ui.Wpf.ViewModels;
using Thermotank = Talrovel.KTS.ObjectModel.ThermoTank;

namespace Talrovel.KTS.ViewModels {
   /// <summary>
      /// ViewModel für Dialogschirm "Thermotank"
      /// </summary>
      public class ThermotankVisualizationViewModel : ViewModelBase
      {
         private readonly ThermoTankImageGenerator _imageGenerator;

         public ThermotankVisualizationViewModel(ThermoTankImageGenerator imageGenerator) {
            _imageGenerator = imageGenerator;
         }

         public double BedarfsVolumenInLtr { get; set; }

         public double FühlerabstandT04InMm { get; set; }

         public double FühlerabstandT05InMm { get; set; }

         public double GesamtVolumenInLtr { get; set; }

         public Bitmap ThermoTank { get; set; }

         public double RücklaufpufferVolumenInLtr { get; set; }

         public double SicherheitszuschlagInLtr { get; set; }

         public Länge? Bauhöhe {
            get { return Thermotank?.Bauhöhe; }
         }

         public Volumen? VolumenKlöpperböden {
            get { return Thermotank?.KlöpperbodenVolumen; }
         }

         public Durchmesser? Durchmesser {
            get { return Thermotank?.Durchmesser; }
         }

         public Länge? Kippmass {
            get { return Thermotank?.Kippmass; }
         }


         public Thermotank Thermotank { get; set; }

         public void SetThermoTank(Thermotank ktsThermoTank) {
            Thermotank = ktsThermoTank;
            ThermoTank = _imageGenerator.CreateBitmap(ktsThermoTank);
            // WPF treats an empty property name as a change to every property, so the read-through
            // properties refresh as well.
            OnPropertyChanged(string.Empty);
         }

      }
}
