/*
 * Edits a static thermostatic valve in the property grid through two pickers: one for the control
 * difference and one for the thermostat-head product. Both pickers read and write the valve's
 * Merkmale. Changing the control difference clears any fixed head product, because the product
 * group lookup reads that difference. Selecting a head product stores its link and ID and raises
 * OnProduktChanged. Every change rebuilds the cached head container. The constructor's picker
 * delegates read Model lazily, so they only work once a model is set, and the head picker itself
 * exists only after OnSetModel.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class StatischesThermostatventilEditorViewModel : RegulierventilMitAutoritätEditorViewModel
    {
        /// <summary>
        /// Supplies the global balancing options that give the fallback control difference. It must
        /// be set before RegelDifferenz is read.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc
        {
            get; set;
        }

        /// <summary>
        /// Holds the head product container. It is rebuilt after every change to the control
        /// difference or to the fixed head product, and the head picker's getter returns it.
        /// </summary>
        ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf
        {
            get; set;
        }

        /// <summary>
        /// F0 formats the values without decimals, giving the two choices "1K" and "2K".
        /// </summary>
        readonly string[] _availableRegelDifferenzen = { $"{1.0:F0}K", $"{2.0:F0}K" };

        public StatischesThermostatventilEditorViewModel()
        {
            RegelDifferenzPicker = new PickerViewModel<string>
            (
                () => {
                    return _availableRegelDifferenzen;
                }
                ,
                () => {
                    // Shows the effective value, including the fallback from the options. If both
                    // values are null, the text is just "K".
                    return $"{RegelDifferenz:F0}K";
                }
                ,
                value => {
                    // Remove(1, 1) drops the unit letter, so "2K" becomes "2" and parses to 2.0.
                    // This relies on every choice having a single digit. A null value clears the
                    // valve's own setting, so the options value applies again.
                    ThermostatVentil.Merkmale.RegelDifferenz = value != null ? double.Parse(value.Remove(1, 1)) : (double?)null;
                    // The fixed head product is cleared because the group ID used to find head
                    // products depends on the control difference just changed.
                    ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                    ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz), ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf, ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                }
                ,
                () => {
                    // Reports a value only when the valve has its own setting; a displayed
                    // fallback does not count.
                    return ThermostatVentil.Merkmale.RegelDifferenz.HasValue;
                }
            );
        }

        /// <summary>
        /// Z.B. notwendig wegen Unterklassen wie <see cref="StatischesThermostatventilPreRtaEditorViewModel"/>
        /// </summary>
        protected virtual StatischesThermostatventil ThermostatVentil => (StatischesThermostatventil)Model;

        /// <summary>
        /// The valve's own value wins, otherwise the global option is used.
        /// </summary>
        private double? RegelDifferenz => ThermostatVentil.Merkmale.RegelDifferenz ?? GetHeizungsHydraulischerAbgleichOptionenFunc().RegelDifferenz;

        [Display(
            Name = nameof(Resources.VentilHeizkörperEditorViewModel_XP_Band),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 125)]
        public PickerViewModel<string> RegelDifferenzPicker { get; set; }

        [Display(
            Name = nameof(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten),
            Order = 2)]
        public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLinkThermostatKopf { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Built before the picker so that the picker's getter has a current container from the
            // start.
            ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz), ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf, ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

            ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>
            (
                () => {
                    // Offers no list items; choosing happens through the selection editor delegate
                    // below.
                    return Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>();
                }
                ,
                () => {
                    return ProduktfolgeUndDatanormLinkThermostatKopf;
                }
                ,
                value => {
                    // When product editing is disabled, a set is ignored and nothing changes.
                    if (!IsProductEditingEnabled)
                    {
                        return;
                    }

                    if (value == null)
                    {
                        ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                        ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    }
                    else
                    {
                        ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = value.FestgelegterDatanormLink;
                        ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value.FestgelegteProduktfolgeId;
                    }

                    // Produktübernahme
                    ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz), ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf, ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

                    OnProduktChanged();
                }
                ,
                () => {
                    // Counts as set when either the fixed product ID or the fixed link is present.
                    return ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf != null || ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf != null;
                }
                ,
                (selectedItem, viewModels) => {
                    // The selected item argument is unused; the current container is passed
                    // instead.
                    return WähleThermostatKopfProdukt(() => ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz), viewModels, ProduktfolgeUndDatanormLinkThermostatKopf);
                }
                ,
                () => {
                    return IsProductEditingEnabled;
                }
            );
        }
    }
}
