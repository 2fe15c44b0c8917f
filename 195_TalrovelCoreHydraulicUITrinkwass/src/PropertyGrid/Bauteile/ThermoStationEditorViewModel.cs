/*
 * Edits a ThermoStation in a property grid: its outlet temperature, defaulting to the injected
 * dimensioning options when none is stored, and whether it has an overflow valve. Both setters
 * write to the station's Merkmale and then call OnSetProperty to refresh the grid.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class ThermoStationEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected internal System.Func<Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

        /// <summary>
        /// Casts Model on each access, so the model must be a ThermoStation or every member throws
        /// InvalidCastException.
        /// </summary>
        private ThermoStationMerkmale Merkmale => ((ThermoStation)Model).Merkmale;

        [Display(Name = nameof(Resources.ThermoBoxEditorViewModel_AusgangsTemperaturCurrentValue_Ausgangstemperatur),
                 GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
                 ResourceType = typeof(Resources),
                 Order = 3)]
        public Temperatur? AusgangsTemperaturCurrentValue
        {
            get
            {
                var current = Merkmale.VorlaufTemperatur;
                // DimensioningOptionsGetter is invoked without a null check, so it must be
                // injected before the grid reads this value whenever no outlet temperature is
                // stored.
                return current ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            }
            set
            {
                Merkmale.VorlaufTemperatur = value;
                OnSetProperty();
            }
        }

        public bool AusgangsTemperaturIsUserValue => Merkmale.VorlaufTemperatur.HasValue;

        [Display(Name = nameof(Resources.ThermoStationEditorViewModel_HatÜberströmventilCurrentValue_Überströmventil),
                 GroupName = nameof(Resources.ThermoStationEditorViewModel_GroupName_Technische_Daten),
                 ResourceType = typeof(Resources),
                 Order = 17)]
        public bool? HatÜberströmventilCurrentValue
        {
            get => Merkmale.HatÜberströmventil;
            set
            {
                // The stored flag is a plain bool, so clearing the grid cell (null) is stored as
                // false.
                Merkmale.HatÜberströmventil = value ?? false;
                OnSetProperty();
            }
        }

        public bool HatÜberströmventilIsUserValue => Merkmale.HatÜberströmventil;
    }
}
