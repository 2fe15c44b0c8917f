/*
 * Exposes the heating-connection settings of an apartment transfer station to a property grid,
 * reading and writing them directly on the model's Merkmale. Each setter writes to the model first
 * and then calls OnSetProperty, so notifications see the new value. The IsUserValue flags report
 * whether a value is currently stored.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Station variant with a heating connection; here the heating output is required input.
    /// </summary>
    public class WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel :
        WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung
    {
        /// <summary>
        /// Casts the base model on every read; if the base model does not implement this interface,
        /// the cast throws InvalidCastException.
        /// </summary>
        public IWohnungsÜbergabeStationHeizungMitHeizungsAnbindung Model =>
            (IWohnungsÜbergabeStationHeizungMitHeizungsAnbindung)base.Model;

        /// <summary>
        /// Order 110 sorts this entry before the return temperature at 112 within the same group.
        /// </summary>
        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung),
            Order = 110)]
        [IstEingabeErforderlich]
        public virtual Leistung? HeizLeistungInWattCurrentValue
        {
            get
            { return Model.Merkmale.HeizLeistung; }
            set
            {
                // Stored as given, with no range check unlike the return temperature; null clears
                // the output.
                Model.Merkmale.HeizLeistung = value;
                OnSetProperty(nameof(HeizLeistungInWattCurrentValue));
            }
        }

        /// <summary>
        /// True exactly when an output is stored, so setting null turns the flag back to false.
        /// </summary>
        public bool HeizLeistungInWattIsUserValue => Model.Merkmale.HeizLeistung.HasValue;

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung),
            Order = 112)]
        [IstEingabeOptional]
        public virtual Temperatur? HeizungsRücklaufTemperaturCurrentValue
        {
            // Returns the stored fixed value, which may differ from the entered one because the
            // setter clamps it.
            get { return Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur; }
            set
            {
                // Clamps the return temperature to 0–350 °C, for example 400 °C becomes 350 °C and
                // −5 °C becomes 0 °C; null clears the fixed value.
                Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur = value == null
                    ? null
                    : value < Temperatur.FromGradC(0)
                        ? Temperatur.FromGradC(0)
                        : value > Temperatur.FromGradC(350)
                            ? Temperatur.FromGradC(350)
                            : value;
                OnSetProperty(nameof(HeizungsRücklaufTemperaturCurrentValue));
            }
        }

        /// <summary>
        /// Reads the clamped stored value, so an entry of 400 °C, stored as 350 °C, still counts as
        /// a user value.
        /// </summary>
        public bool HeizungsRücklaufTemperaturIsUserValue => Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur.HasValue;

    }
}
