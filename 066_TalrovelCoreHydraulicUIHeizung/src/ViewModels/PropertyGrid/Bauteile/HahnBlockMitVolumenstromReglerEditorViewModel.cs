/*
 * Edits a valve block with a flow regulator in the property grid. On top of the inherited flow
 * regulator editor, it adds a control difference picker and a thermostat head product picker. The
 * block's Merkmale hold the optional difference and the fixed thermostat head link and product
 * line id. The regulator, cast to ThermostatventilMitVolumenstromRegler, supplies the head's
 * product group for the current difference. The head selection is kept in a private container that
 * is rebuilt after each change instead of being edited, and ProduktLinkThermostatKopf is created
 * only in OnSetModel.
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
    /// ProduktLinkThermostatKopfs:
    /// - ProduktfolgeUndDatanormLinkThermostatKopf                           (Product editor state and Available Values)
    /// </summary>
    public class HahnBlockMitVolumenstromReglerEditorViewModel : VolumenstromReglerEditorViewModel
    {
        /// <summary>
        /// Global balancing options, read only while the block carries no difference of its own;
        /// they must be assigned before the difference is first displayed or used.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc { get; set; }

        /// <summary>
        /// Offered values "1K" and "2K"; each has exactly one digit before the unit, which the
        /// parsing in the picker setter depends on.
        /// </summary>
        private readonly string[] _availableRegelDifferenzen = { $"{1.0:F0}K", $"{2.0:F0}K", };

        public HahnBlockMitVolumenstromReglerEditorViewModel()
        {
            // Arguments, in order: values offered, value shown, setter, and a flag that is true
            // only when the block stores its own difference.
            this.RegelDifferenzPicker = new(
                () => this._availableRegelDifferenzen,
                () => $"{this.RegelDifferenz:F0}K",
                value =>
                {
                    // Remove(1, 1) drops the "K", so "1K" is stored as 1.0; a null choice clears
                    // the block value and lets the global option apply again.
                    this.HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz = value != null ? double.Parse(value.Remove(1, 1)) : null;
                    // A fixed head belongs to the product group of the previous difference, so
                    // both its link and its product line id are cleared first.
                    this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                    this.HahnBlockMitThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                        () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                        this.ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                },
                () => HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz.HasValue);

        }

        /// <summary>
        /// Cast of the model; any other model type throws InvalidCastException when this is first
        /// read.
        /// </summary>
        private HahnBlockMitVolumenstromRegler HahnBlockMitThermostatVentil => (HahnBlockMitVolumenstromRegler)this.Model;

        /// <summary>
        /// The as cast yields null for regulators of any other type.
        /// </summary>
        private ThermostatventilMitVolumenstromRegler ThermostatVentil => this.VolumenstromRegler as ThermostatventilMitVolumenstromRegler;

        /// <summary>
        /// Makes the inherited regulator editor work on the block's own flow regulator.
        /// </summary>
        protected override VolumenstromReglerBase VolumenstromRegler => this.HahnBlockMitThermostatVentil.VolumenstromRegler;

        /// <summary>
        /// Resolution order: block value first, global option only when that is null.
        /// </summary>
        private double? RegelDifferenz => HahnBlockMitThermostatVentil.Merkmale.RegelDifferenz ?? this.GetHeizungsHydraulischerAbgleichOptionenFunc.Invoke().RegelDifferenz;

        /// <summary>
        /// Snapshot of the head selection built from the stored link and id; the picker getter
        /// returns it unchanged until the next rebuild.
        /// </summary>
        private ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf { get; set; }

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
            // Base setup runs first, then the head selection is built from what the model already
            // stores.
            base.OnSetModel();

            this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                this.ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

            // The available list is empty, so the picker never offers heads directly. Selection
            // goes through the editor callback, which passes the current snapshot and ignores
            // selectedItem.
            this.ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>(
                () => Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>(),
                () => this.ProduktfolgeUndDatanormLinkThermostatKopf,
                (ProduktfolgeUndDatanormLinkContainer value) =>
                {
                    // Ignores writes while product editing is off, the same condition that
                    // disables the picker.
                    if (!IsProductEditingEnabled)
                        return;

                    // Clearing the selection removes both the fixed link and the product line id;
                    // otherwise both are taken from the chosen container.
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

                    // Rebuilt from the stored values so the displayed selection matches the model
                    // rather than the passed container.
                    this.ProduktfolgeUndDatanormLinkThermostatKopf = this.CreateProduktfolgeUndDatanormLinkThermostatKopf(
                        () => ThermostatVentil.GetProduktfolgenGruppenId(() => this.RegelDifferenz),
                        this.HahnBlockMitThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
                        this.ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

                    // Called only after the model and the snapshot both hold the new head.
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
