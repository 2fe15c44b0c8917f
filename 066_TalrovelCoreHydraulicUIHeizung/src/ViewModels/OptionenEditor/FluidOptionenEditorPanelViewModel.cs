/*
 * Provides a heating options panel where the user picks a fluid from a fixed default list and sees
 * four of its material values. Three of the values are evaluated at a fixed 50 °C; heat capacity
 * uses the fluid's mean value. Choosing a fluid writes it into the model and then recomputes all
 * four values. LoadModel does the same after the base class has loaded, so the values match the
 * stored fluid. The four values live only in this view model: their setters raise change
 * notification but never write back to the fluid or the model.
 */
using System.Collections.Generic;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.OptionenEditor;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Ui.Wpf.Base;
using Talrovel.Ui.Wpf.ViewModels;
using Temperatur = Talrovel.Common.Domaintypes.Thermodynamik.Temperatur;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    public class FluidOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<FluidOptionenViewModel>, IHeizungsOptionenPanelViewModel, IValidatable
    {
        /// <summary>
        /// Display values derived from SelectedFluid by UpdateProperties; no code here copies them
        /// into the model.
        /// </summary>
        private double _wärmeleitfähigkeitInWattProMeterUndKelvin;
        private double _wärmekapazitätInKjProKgKelvin;
        private double _dichteInKgProM3;
        private double _kinematischeViskositätMm2ProSekunde;

        /// <summary>
        /// Passes three fixed strings plus the repository and default options to the base class,
        /// which provides Model.
        /// </summary>
        public FluidOptionenEditorPanelViewModel(
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen)
            : base("F_Berechnung", "Berechnung", "Fluide",
                  serviceRuleRepository, defaultHydraulicOptionen)
        {
        }


        /// <summary>
        /// Reference temperature for the density, viscosity and conductivity lookups; heat capacity
        /// does not depend on it because it uses the fluid's mean value.
        /// </summary>
        public static readonly Temperatur DefalutTemperatur = Temperatur.FromGradC(50);

        public IReadOnlyCollection<IFluid> AvailableFluide
        {
            get
            {
                // The choice list is the shared static default set, not something read from the
                // model.
                return HeizungsOptionenDefaults.Fluide;
            }
        }

        public IFluid SelectedFluid
        {
            get
            {
                return Model.Fluid;
            }
            set
            {
                // Writes straight into the model, then recomputes the derived values so the four
                // displayed numbers follow the newly chosen fluid.
                Model.Fluid = value;

                UpdateProperties();
            }
        }

        public double WärmeleitfähigkeitInWattProMeterUndKelvin
        {
            get
            {
                return _wärmeleitfähigkeitInWattProMeterUndKelvin;
            }
            set
            {
                _wärmeleitfähigkeitInWattProMeterUndKelvin = value;
                OnPropertyChanged(nameof(WärmeleitfähigkeitInWattProMeterUndKelvin));
            }
        }

        public double WärmekapazitätInKJProKgKelvin
        {
            get
            {
                return _wärmekapazitätInKjProKgKelvin;
            }
            set
            {
                _wärmekapazitätInKjProKgKelvin = value;
                OnPropertyChanged(nameof(WärmekapazitätInKJProKgKelvin));
            }
        }

        public double DichteInKgProM3
        {
            get
            {
                return _dichteInKgProM3;
            }
            set
            {
                _dichteInKgProM3 = value;
                OnPropertyChanged(nameof(DichteInKgProM3));
            }
        }

        public double KinematischeViskositätMM2ProSekunde
        {
            get
            {
                return _kinematischeViskositätMm2ProSekunde;
            }
            set
            {
                _kinematischeViskositätMm2ProSekunde = value;
                OnPropertyChanged(nameof(KinematischeViskositätMM2ProSekunde));
            }
        }

        public override void LoadModel()
        {
            // Must run first, because UpdateProperties reads SelectedFluid, which is Model.Fluid
            // and is only valid once the model is loaded.
            base.LoadModel();

            UpdateProperties();
        }

        /// <summary>
        /// Needs a non-null SelectedFluid. Each value goes through its public setter, so each
        /// raises its own change notification.
        /// </summary>
        private void UpdateProperties()
        {
            // Converts W·s/(kg·K), i.e. J/(kg·K), to kJ/(kg·K); for example 4180 / 1000 = 4.18.
            WärmekapazitätInKJProKgKelvin = SelectedFluid.SpezifischeWärmekapazitätMittel.WattSecProKgUndKelvin / 1000d;
            DichteInKgProM3 = SelectedFluid.GetDichte(DefalutTemperatur).InKgProM3;
            // Converts m²/s to mm²/s by multiplying by 10^6; for example 5.5e-7 m²/s becomes 0.55
            // mm²/s.
            KinematischeViskositätMM2ProSekunde = SelectedFluid.GetKinematischeViskosität(DefalutTemperatur).InM2Sekunde * 1_000_000;
            WärmeleitfähigkeitInWattProMeterUndKelvin = SelectedFluid.GetWärmeleitfähigkeit(DefalutTemperatur).InWattProMeterKelvin;
            
        }

        
    }
}
