/*
 * Edits a dwelling transfer station: its outlet temperature, which falls back to the drinking
 * water dimensioning defaults, and its Kvs value through a picker. The two dependency properties
 * are supplied from outside, and OnSetModel builds the picker for the model. Whenever the model
 * holds no temperature, the temperature getter asks the options getter for the default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class WohnungsÜbergabeStationEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Both dependencies must be assigned before the grid reads properties or opens the Kvs
        /// dialog, because they are invoked without a null check.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        [TalrovelPropertyGridDependency]
        protected internal Func<Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserDimensionierungsOptionen> DimensioningOptionsGetter { get; set; }

        private WohnungsÜbergabeStationMerkmale Merkmale => ((WohnungsÜbergabeStation) this.Model).Merkmale;

        [Display(
             Name = nameof(Resources.ThermoBoxEditorViewModel_AusgangsTemperaturCurrentValue_Ausgangstemperatur),
             ResourceType = typeof(Resources),
             GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
             Order = 3)]
        public Temperatur? AusgangsTemperaturCurrentValue
        {
            // Example: while VorlaufTemperatur is null, the grid shows the default outlet
            // temperature from the options; once the user enters a value, that value is shown
            // instead.
            get => Merkmale.VorlaufTemperatur ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.DefaultVorlaufTemperatur;
            set
            {
                // Assigning null clears the user value, so the getter falls back to the default
                // again.
                Merkmale.VorlaufTemperatur = value;
                this.OnSetProperty(nameof(AusgangsTemperaturCurrentValue), false);
            }
        }

        /// <summary>
        /// Tells the grid whether the shown temperature was entered by the user or comes from the
        /// default.
        /// </summary>
        public bool AusgangsTemperaturIsUserValue => Merkmale.VorlaufTemperatur.HasValue;

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationEditorViewModel_KvWert_Kvs_Wert),
                 ResourceType = typeof(Resources),
                 GroupName = nameof(Resources.WohnungsÜbergabeStationEditorViewModel_GroupName_Druckverlust), Order = 3)]
        [HatEmptyWaterMarkText]
        [IstEingabeErforderlich]
        public KvsWertPickerViewModel KvWert { get; set; }

        /// <summary>
        /// A new picker is built on every model change, and its delegates read Merkmale lazily, so
        /// they always act on the current Model.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();

            this.KvWert = KvsWertPickerViewModel.Create(() => Merkmale.KvWertTrinkwasser, value =>
            {
                Merkmale.KvWertTrinkwasser = value;
                // This call comes after the store, so it runs with the new Kvs value already in
                // the features.
                this.ZeichnungsErfassungsAnforderung();
            },
            s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s));
        }
    }
}
