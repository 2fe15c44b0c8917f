/*
 * Editor for an apartment transfer station that also heats drinking water; it offers the station's
 * Merkmale for input and shows the model's computed values as results. Each input setter writes
 * straight into Merkmale and then raises a change notification. The paired IsUserValue properties
 * tell whether a value was entered or a default is shown. OnSetModel builds the Kv value picker
 * after the base setup and wires it to Merkmale, to the injected KvWertEditorFunctions for the
 * calculation dialog, and to the editing-enabled flag.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.UI.Common.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung
        : TrinkwasserErwärmerHeizungEditorViewModel
    {
        /// <summary>
        /// Injected by the property grid. It must be set before the Kv picker opens its calculation
        /// dialog, because the dialog delegate calls it.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal Fluid.ViewModels.PropertyGrid.Bauteile.KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        /// <summary>
        /// Hides the base Model with a cast, so a model that does not implement
        /// IWohnungsÜbergabeStationHeizung throws on access.
        /// </summary>
        public IWohnungsÜbergabeStationHeizung Model => (IWohnungsÜbergabeStationHeizung) base.Model;

        public WohnungsÜbergabeStationHeizungMerkmale Merkmale =>
            Model.Merkmale;

        /// <summary>
        /// Picks the decentralised drinking water temperature option by whether the station has
        /// circulation. The options delegate is invoked on each read, so changed options show at
        /// once.
        /// </summary>
        public override Temperatur? DefaultPwhTemperatur =>
            Merkmale.HatZirkulation
                ? GetTrinkwasserErwärmungsOptionsFunc().DezentralePwhTemperaturMitZirkulation
                : GetTrinkwasserErwärmungsOptionsFunc().DezentralePwhTemperaturOhneZirkulation;

        /// <summary>
        /// Hidden and always null, so the inherited power input is not offered for this station.
        /// </summary>
        [Browsable(false)]
        [Display(Name = "")]
        public override Leistung? LeistungInWattCurrentValue =>
            null;

        /// <summary>
        /// Shares its name, group and order 210 with PwhLeistungFake. The two differ only in the
        /// result marker, and the other one returns a resource text in place of a value.
        /// </summary>
        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_PwhLeistung),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung), Order = 210)]
        [IstErgebnisProperty]
        public Leistung? PwhLeistungInWatt =>
            Model.Leistung;

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_PwhLeistung),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung), Order = 210)]
        [IstKeinErgebnisProperty]
        public string PwhLeistungFake => Resources.ThermoStationHeizungEditorViewModel_wird_berechnet;

        [Display(Name = nameof(Resources.ThermoStationHeizungEditorViewModel_Spitzendurchfluss),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung), Order = 211)]
        [IstEingabeOptional]
        public Volumenstrom? SpitzendurchlussInLtrProSCurrentValue
        {
            get { return Merkmale.Spitzendurchfluss; }
            set
            {
                // Null is allowed because the input is optional. Null clears the entered value,
                // which turns SpitzendurchlussInLtrProSIsUserValue false.
                Merkmale.Spitzendurchfluss = value;
                OnSetProperty(nameof(SpitzendurchlussInLtrProSCurrentValue));
            }
        }

        public bool SpitzendurchlussInLtrProSIsUserValue => Model.Merkmale.Spitzendurchfluss.HasValue;

        public bool SpitzendurchlussInLtrProSIsEnabled => true;

        public override bool RücklaufTemperaturIsEnabled => false;

        /// <summary>
        /// Auto-property, so values set here stay in this view model and never reach Model. The
        /// model's return temperature is shown read-only by RücklaufTemperatur below.
        /// </summary>
        [Browsable(false)]
        public override Temperatur? RücklaufTemperaturCurrentValue { get; set; }

        [Display(ResourceType = typeof (Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 3)]
        [IstErgebnisProperty]
        public Temperatur? RücklaufTemperatur => Model.RücklaufTemperatur;

        [Display(ResourceType = typeof (Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten), Order = 3)]
        [IstKeinErgebnisProperty]
        public string RücklaufTemperaturFake => Resources.ThermoStationHeizungEditorViewModel_wird_berechnet;

        [Display(ResourceType = typeof (Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 3)]
        public KvsWertPickerViewModel KvWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            // The closures read Merkmale at call time, so they follow the current Model. Setting a
            // value stores it and then calls ZeichnungsErfassungsAnforderung. KvWert stays null
            // until OnSetModel has run.
            KvWert = KvsWertPickerViewModel.Create(
                () => Merkmale.KvWertHeizung,
                value =>
                {
                    Merkmale.KvWertHeizung = value;
                    ZeichnungsErfassungsAnforderung();
                },
                s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
                () => IsThermischerVerbraucherEditingEnabled);
        }

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung_RücklauftemperaturTWE), ResourceType = typeof (Resources), GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung), Order = 205)]
        public Temperatur? PwüRücklaufTemperaturCurrentValue
        {
            get
            {
                // Without an entered value the grid shows the static default.
                // PwüRücklaufTemperaturIsUserValue reports which case applies, and setting null
                // returns to the default.
                return Model.Merkmale.PwüRücklaufTemperatur ??
                       WohnungsÜbergabeStationHeizungMerkmale.
                           DefaultPwüRücklaufTemperatur;
            }
            set
            {
                Model.Merkmale.PwüRücklaufTemperatur = value;
                OnSetProperty(nameof(PwüRücklaufTemperaturCurrentValue));
            }
        }

        public bool PwüRücklaufTemperaturIsUserValue => Model.Merkmale.PwüRücklaufTemperatur.HasValue;
    }
}
