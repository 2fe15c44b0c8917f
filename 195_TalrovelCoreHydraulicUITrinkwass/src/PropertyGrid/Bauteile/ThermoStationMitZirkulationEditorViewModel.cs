/*
 * Provides the property-grid entries for a thermo station with circulation, reading and writing
 * through the component held in the shared Model. The Trinkwassererwärmer group shows the
 * temperature spread: the value the user stored or, if none is stored, the maximum permitted
 * spread from the dimensioning options. A flag tells the two cases apart. The pump group shows two
 * read-only results taken straight from the station's pump.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Extensions;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Material.Contracts;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class ThermoStationMitZirkulationEditorViewModel : ThermoStationEditorViewModel
    {

        #region PropertyGetters

        /// <summary>
        /// Model must hold a ThermoStationMitZirkulation, or the cast throws InvalidCastException
        /// the first time any property below is read.
        /// </summary>
        private ThermoStationMitZirkulation ThermoStationMitZirkulation => (ThermoStationMitZirkulation)Model;

        private ThermoStationMitZirkulationMerkmale Merkmale => ThermoStationMitZirkulation.Merkmale;

        private Pumpe Pumpe => ThermoStationMitZirkulation.Pumpe;

        #endregion PropertyGetters

        #region TemperaturSpreizungTrinkwassererwärmer

        [Display(ResourceType = typeof(Resources),
             Name = nameof(Resources.ThermoBoxEditorViewModel_TemperaturSpreizungCurrentValue_Maximale_Spreizung),
             GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer),
             Order = 4)]
        public TemperaturDifferenz? TemperaturSpreizungCurrentValue
        {
            // When no spread is stored, the grid shows the default from DimensioningOptionsGetter
            // while the model keeps null. For example, no user entry displays
            // MaximalZulässigeSpreizung.
            get => Merkmale.TemperaturSpreizung ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
            set
            {
                // Assigning null clears the user entry, so the getter falls back to the default
                // again.
                Merkmale.TemperaturSpreizung = value;
                // Notification is raised after the model is updated, so the grid reads the new
                // value through the getter above.
                OnSetProperty(nameof(TemperaturSpreizungCurrentValue));
            }
        }

        /// <summary>
        /// The getter alone cannot show whether the value is entered or defaulted; only the stored
        /// field can.
        /// </summary>
        public bool TemperaturSpreizungIsUserValue => Merkmale.TemperaturSpreizung != null;
        #endregion TemperaturSpreizungTrinkwassererwärmer

        #region Pumpendaten

        /// <summary>
        /// Getter only, so the grid cannot edit it; each read goes to the pump.
        /// </summary>
        [Display(
            Name = nameof(Resources.ThermoStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendruckdifferenz),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendaten),
            Order = 20)]
        [IstErgebnisProperty]
        public DruckVerlust? PumpenDruckdifferenz => Pumpe.PumpenDruckdifferenz;

        /// <summary>
        /// Shares the pump group with the pressure difference and follows it by Order 21.
        /// </summary>
        [Display(
            Name = nameof(Resources.ThermoStationMitZirkulationEditorViewModel_VolumenstromInLtrProH_Pumpenvolumenstrom),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendaten),
            Order = 21)]
        [IstErgebnisProperty]
        public global::Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom? VolumenstromInLtrProH => Pumpe.Volumenstrom;

        #endregion Pumpendaten
    }
}
