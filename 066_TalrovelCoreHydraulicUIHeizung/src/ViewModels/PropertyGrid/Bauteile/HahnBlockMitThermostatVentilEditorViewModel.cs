/*
 * Edits a heating valve block with a thermostatic valve in the property grid. On top of the
 * inherited valve editor, it adds one picker for the control difference and one for the thermostat
 * head product. Both pickers read and write the block's Merkmale: the optional control difference
 * and the fixed thermostat head link and product line id. The head's product group is always
 * requested through a delegate, so it reflects the difference in effect at that moment, and
 * changing the difference clears the fixed head. The difference picker is built in the
 * constructor, while ProduktLinkThermostatKopf only exists after OnSetModel has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Auswahleditor für Produkte im Property Grid - Ventil und Thermostatkopf
    /// 
    ///  |---------Thermostatventil--------| |---RLV---|///////////|---Absperrventil-|
    /// {_Produktfolgeventil||_Thermostatkopf}{_Fernfühler}////////{_Regulierventil/////}
    /// 
    /// Properties to support this:
    /// 
    /// ProduktLinkThermostatkopfs:
    /// - ProduktfolgeUndDatanormLinkThermostatKopf                           (Product editor state and Available Values)
    /// </summary>
    public class HahnBlockMitThermostatVentilEditorViewModel : RegulierventilMitAutoritätEditorViewModel
    {
        /// <summary>
        /// Supplies the global balancing options; it is invoked every time RegelDifferenz is read
        /// while the block has no difference of its own, so it must be set before then.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc { get; set; }

        /// <summary>
        /// Current thermostat head selection returned by ProduktLinkThermostatKopf; it is rebuilt
        /// after every change of the fixed link, product line id or control difference rather than
        /// updated in place.
        /// </summary>
        private ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf { get; set; }

        /// <summary>
        /// The block's own difference wins; only when it is null does the global option apply, so
        /// clearing the block value falls back to the project-wide setting.
        /// </summary>
        private double? RegelDifferenz => HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz ?? this.GetHeizungsHydraulischerAbgleichOptionenFunc.Invoke().RegelDifferenz;

        /// <summary>
        /// Formats to "1K" and "2K"; the picker setter turns these back into numbers by dropping
        /// the second character.
        /// </summary>
        private readonly string[] _availableRegelDifferenzen = { $"{1.0:F0}K", $"{2.0:F0}K", };

        public HahnBlockMitThermostatVentilEditorViewModel()
        {
            // Arguments in order: offered values, displayed value, setter, and whether the block
            // holds its own difference. A null difference displays as "K", which matches no
            // offered entry.
            this.RegelDifferenzPicker = new(
                () => this._availableRegelDifferenzen,
                () => $"{this.RegelDifferenz:F0}K",
                value =>
                {
                    // Removing the character at index 1 strips the unit, e.g. "2K" becomes "2" and
                    // then 2.0; this holds only for one-digit values like those offered. Null
                    // clears the block value so the global option applies.
                    HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz = value != null ? double.Parse(value.Remove(1, 1)) : null;
                    // The head product group depends on the difference, so a head fixed for the
                    // old difference is dropped before the selection is rebuilt.
                    this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                    this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                        () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                },
                () => HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz.HasValue);

        }

        /// <summary>
        /// Points the inherited valve editor at the block's thermostatic valve, so the base
        /// properties edit that part.
        /// </summary>
        protected override StatischesHeizungsRegulierVentil Regulierventil => this.HahnBlockMitThermostatVentil.Thermostatventil;

        /// <summary>
        /// Null when the valve is not a StatischesThermostatventil, because of the as cast.
        /// </summary>
        private StatischesThermostatventil ThermostatVentil => this.Regulierventil as StatischesThermostatventil;

        /// <summary>
        /// Direct cast: a model of another type throws InvalidCastException on first access.
        /// </summary>
        private HahnBlockMitThermostatVentil HahnBlockMitThermostatVentil => (HahnBlockMitThermostatVentil)this.Model;

        #region properties

        [Display(ResourceType = typeof(Resources),
            Name = nameof(Resources.VentilHeizkörperEditorViewModel_XP_Band),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 125)]
        public PickerViewModel<string> RegelDifferenzPicker { get; set; }

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten), Order = 2)]
        public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLinkThermostatKopf { get; set; }

        #endregion

        protected override void OnSetModel()
        {
            base.OnSetModel();

            this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

            // Offers no list values; a head is chosen only through the selection editor callback
            // further down, which receives the current selection and the product group for the
            // current difference.
            this.ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>(
                () => Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>(),
                () => this.ProduktfolgeUndDatanormLinkThermostatKopf,
                (ProduktfolgeUndDatanormLinkContainer value) =>
                {
                    // Writes are ignored while product editing is disabled, the same condition
                    // passed last as the enabled flag.
                    if (!IsProductEditingEnabled)
                        return;

                    // Null clears both the fixed link and the product line id, leaving no head
                    // fixed; otherwise both are copied from the chosen container.
                    if (value == null)
                    {
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    }
                    else
                    {
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = value.FestgelegterDatanormLink;
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value.FestgelegteProduktfolgeId;
                    }

                    // Rebuilt from the values just stored, so the displayed selection follows the
                    // model rather than the passed container.
                    this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                        () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

                    // Raised only after the model and the selection both hold the new head.
                    this.OnProduktChanged();
                },
                () => this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf != null ||
                      this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf != (DatanormLink)null,
                (ProduktfolgeUndDatanormLinkContainer selectedItem, IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> viewModels) =>
                    this.WähleThermostatKopfProdukt(() => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz), viewModels, this.ProduktfolgeUndDatanormLinkThermostatKopf),
                () => IsProductEditingEnabled);
        }
    }
}
