using System.Drawing;
using System.Drawing.Imaging;
using Talrovel.DomainTypes;
using Talrovel.KTS.ObjectModel;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Util.WPF;
using Thermotank = Talrovel.KTS.ObjectModel.ThermoTank;

namespace Talrovel.Studio.KTS.ViewModels {
   /// <summary>
      /// ViewModel für Dialogschirm "Thermotank"
      /// </summary>
      public class ThermotankVisualizationViewModel : DialogViewModel
      {
         public double BedarfsVolumenInLtr { get; set; }

         public double FühlerabstandT04InMm { get; set; }

         public double FühlerabstandT05InMm { get; set; }

         public double GesamtVolumenInLtr { get; set; }

         public Bitmap ThermoTank { get; set; }

         public double RücklaufpufferVolumenInLtr { get; set; }

         public double SicherheitszuschlagInLtr { get; set; }

         public Länge Bauhöhe {
            get { return Thermotank != null ? Thermotank.Bauhöhe: null; }
         }

         public Volumen VolumenKlöpperböden {
            get { return Thermotank != null ? Thermotank.VolumenKlöpperböden : null; }
         }

         public Durchmesser Durchmesser {
            get { return Thermotank != null ? Thermotank.Durchmesser : null; }
         }

         public Länge Kippmass {
            get { return Thermotank != null ? Thermotank.Kippmass : null; }
         }


         public Thermotank Thermotank { get; set; }

         public void SetThermoTank(Thermotank ktsThermoTank) {
            Thermotank = ktsThermoTank;

         }

      }
}
