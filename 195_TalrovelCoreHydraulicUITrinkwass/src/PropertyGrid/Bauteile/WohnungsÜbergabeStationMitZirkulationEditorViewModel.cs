/*
 * Extends the transfer station editor for stations with circulation: it adds a maximum temperature
 * spread that falls back to the dimensioning default, and two read-only pump results. It relies on
 * the base's DimensioningOptionsGetter dependency. The circulation features and the pump are read
 * from the cast model on every access.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;


namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class WohnungsÜbergabeStationMitZirkulationEditorViewModel : WohnungsÜbergabeStationEditorViewModel
    {
        private WohnungsÜbergabeStationMitZirkulation WohnungsÜbergabeStationMitZirkulation => (WohnungsÜbergabeStationMitZirkulation) this.Model;
        /// <summary>
        /// Separate from the base's private Merkmale; this one is typed to the circulation features
        /// so that the spread can be reached.
        /// </summary>
        private WohnungsÜbergabeStationMitZirkulationMerkmale Merkmale => this.WohnungsÜbergabeStationMitZirkulation.Merkmale;
        private Talrovel.Core.Hydraulic.Bauteile.Einbauteile.Pumpe Pumpe => this.WohnungsÜbergabeStationMitZirkulation.Pumpe;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermoBoxEditorViewModel_TemperaturSpreizungCurrentValue_Maximale_Spreizung),
             GroupName = nameof(Resources.ThermoBoxEditorViewModel_GroupName_Trinkwassererwärmer), Order = 4)]
        public TemperaturDifferenz? TemperaturSpreizungCurrentValue
        {
            // As with the outlet temperature, null in the model means the grid shows the maximum
            // permitted spread from the options.
            get => Merkmale.TemperaturSpreizung ?? DimensioningOptionsGetter().PwhImZirkulationsDimensionierungsOptionen.MaximalZulässigeSpreizung;
            set
            {
                // Storing null goes back to the default, and TemperaturSpreizungIsUserValue then
                // reports false.
                Merkmale.TemperaturSpreizung = value;
                this.OnSetProperty(nameof(TemperaturSpreizungCurrentValue), false);
            }
        }
        public bool TemperaturSpreizungIsUserValue => Merkmale.TemperaturSpreizung.HasValue;

        /// <summary>
        /// The computed pump values are shown read-only and are read from the pump again on each
        /// access.
        /// </summary>
        [Display(Name = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendruckdifferenz),
                 ResourceType = typeof(Resources), GroupName = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendaten), Order = 20)]
        [IstErgebnisProperty]
        public DruckVerlust? PumpenDruckdifferenz => this.Pumpe.PumpenDruckdifferenz;

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_VolumenstromInLtrProH_Pumpenvolumenstrom),
                 ResourceType = typeof(Resources), GroupName = nameof(Resources.WohnungsÜbergabeStationMitZirkulationEditorViewModel_PumpenDruckdifferenz_Pumpendaten), Order = 21)]
        [IstErgebnisProperty]
        public Volumenstrom? VolumenstromInLtrProH => this.Pumpe.Volumenstrom;
    }
}
