/*
 * Builds the property-grid editor for a radiator with a thermostatic valve: pickers for the valve
 * insert, the thermostat head and the control band, plus read-only valve results. OnSetModel must
 * run before the product pickers exist; it builds the valve-insert container and both product
 * pickers from the values stored in Merkmale. Each picker setter writes the choice back into
 * Merkmale. The thermostat-head container is rebuilt from Merkmale after every change, because its
 * product group depends on the current RegelDifferenz. Changing RegelDifferenz therefore clears
 * any fixed thermostat-head selection.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Core.PipeNetwork.Model.Extensions;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class VentilHeizkörperEditorViewModel : HeizKörperEditorViewModel
    {
        /// <summary>
        /// Created in OnSetModel and resolved only when VolumenstromVonVentilTeilstrecke is first
        /// read, so the segment lookup for the thermostatic valve is skipped unless the flow is
        /// needed.
        /// </summary>
        private Lazy<Teilstrecke> _teilstrecke;
        /// <summary>
        /// Current valve-insert selection: the picker getter returns it and the picker setter
        /// replaces it. It starts from the fixed ids in Merkmale.
        /// </summary>
        private ProduktfolgeUndDatanormLinkContainer _ventilEinsatzProduktfolgeUndDatanormLink;
        
        /// <summary>
        /// Supplied from outside as a dependency; RegelDifferenz calls it on every read when the
        /// component has no own value, so it must be set before that property is used.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc { get; set; }

        public VentilHeizkörper Model => (VentilHeizkörper)base.Model;

        /// <summary>
        /// Null when the valve lies on no segment, because of the null-conditional on the lazily
        /// resolved segment.
        /// </summary>
        private Volumenstrom? VolumenstromVonVentilTeilstrecke => _teilstrecke.Value?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

        /// <summary>
        /// Holds the thermostat-head selection. It is always rebuilt through
        /// CreateProduktfolgeUndDatanormLinkThermostatKopf from Merkmale rather than assigned from
        /// a picker value directly.
        /// </summary>
        private ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf
        { get; set; }

        /// <summary>
        /// Product editing for both the valve insert and the thermostat head is allowed only while
        /// the valve-insert assignment is not flagged as OK; both setters and both
        /// enabled-callbacks use this flag.
        /// </summary>
        protected virtual bool IsVentilEinsatzProductEditingEnabled => !Model.Merkmale.IsVentilEinsatzZuordnungOk;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.VentilHeizkörperEditorViewModel_Ventileinsatz), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 1)]
        public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, VentilHeizkörperEditorViewModel> VentilEinsatzProduktLink
        { get; set; }
        
        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_XP_Band), ResourceType = typeof(Resources),GroupName =nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 155)]
        public PickerViewModel<string> RegelDifferenzPicker
        { get; set; }
        
        [Display(ResourceType =typeof(Resources),Name = nameof(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 2)]
        public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer,BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLinkThermostatKopf
        { get; set; }

        
        /// <summary>
        /// The component's own value wins; otherwise the global balancing option applies. Example:
        /// Merkmale.RegelDifferenz null and option 2 gives 2; Merkmale 1 gives 1 regardless of the
        /// option.
        /// </summary>
        private double? RegelDifferenz => Merkmale.RegelDifferenz ?? GetHeizungsHydraulischerAbgleichOptionenFunc().RegelDifferenz;

        /// <summary>
        /// The fixed choices offered by RegelDifferenzPicker, formatted with no decimals, giving
        /// "1K" and "2K".
        /// </summary>
        private readonly string[] _availableRegelDifferenzen = new[]
        {
                string.Format("{0:F0}K",1),
                string.Format("{0:F0}K",2),
        };
        
        public VentilHeizkörperEditorViewModel()
        {
            // Arguments are, in order: item source, current display text, setter, and a predicate
            // that marks the value as set only when the component holds its own value rather than
            // the global fallback.
            RegelDifferenzPicker = new PickerViewModel<string>(() => _availableRegelDifferenzen,
                                                               () => string.Format("{0:F0}K", RegelDifferenz),
                                                               value =>
                                                                   {
                                                                       // Removing the character at index 1 strips the unit
                                                                       // from the one-digit labels, so "2K" becomes "2" and
                                                                       // parses to 2; null clears the own value and
                                                                       // RegelDifferenz falls back to the global option.
                                                                       Merkmale.RegelDifferenz = value == null ? (double?)null : double.Parse(value.Remove(1,1));
                                                                       // -> Thermostatkopf und ProduktfolgeId zurücksetzen
                                                                       Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                                                                       // The thermostat-head product group depends on
                                                                       // RegelDifferenz, so a previously fixed head is
                                                                       // cleared before the container is rebuilt.
                                                                       Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                                                                       // Rebuilt with both fixed values now null, so the
                                                                       // new container reflects only the product group for
                                                                       // the new RegelDifferenz.
                                                                       ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.Thermostatventil.GetProduktfolgenGruppenId(() => RegelDifferenz),
                                                                                                       Merkmale.FestgelegterDatanormLinkThermostatKopf,
                                                                                                       Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                                                                   },
                                                               () => Merkmale.RegelDifferenz != null);
        }
        
        protected override void OnSetModel()
        {
            // Base setup runs first, before anything here reads Model, Merkmale or the
            // repositories.
            base.OnSetModel();

            // The product-sequence id is derived from the thermostatic valve's symbol id and feeds
            // the valve-insert container built next.
            OptionenProduktFolgenId = this.GetProduktFolgenId(Model.Thermostatventil.BauteilSymbolId);

            // Seeded from the fixed product-sequence id and Datanorm link stored in Merkmale, so a
            // reopened editor shows the earlier choice.
            _ventilEinsatzProduktfolgeUndDatanormLink = new ProduktfolgeUndDatanormLinkContainer(
                ProductData.ProduktfolgenGruppenRepository,
                MaterialRepository,
                OptionenProduktFolgenId,
                Merkmale.FestgelegteProduktfolgeIdVentilEinsatz,
                Merkmale.FestgelegterDatanormLinkVentilEinsatz,
                Model.Thermostatventil.BauteilSymbolId,
                ProductData,
                Model.Thermostatventil);

            _teilstrecke = new Lazy<Teilstrecke>(() => TryGetTeilstreckeVonEinbauteil(Model.Thermostatventil));

            // Arguments are, in order: an empty item source (choices come only through the
            // selection editor), the getter, the setter, an is-set predicate, the selection editor
            // and an enabled predicate.
            VentilEinsatzProduktLink = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer,VentilHeizkörperEditorViewModel>(
                () => Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>(), 
                () => _ventilEinsatzProduktfolgeUndDatanormLink,
                value =>
                    {
                        // Ignores assignments while editing is disabled, so neither the field nor
                        // Merkmale change.
                        if (!IsVentilEinsatzProductEditingEnabled)
                            return;

                        _ventilEinsatzProduktfolgeUndDatanormLink = value;
                        // A null value clears both stored identifiers; otherwise both are copied
                        // from the chosen container, keeping Merkmale and the field in step.
                        if (value == null)
                        {
                            Merkmale.FestgelegterDatanormLinkVentilEinsatz = null;
                            Merkmale.FestgelegteProduktfolgeIdVentilEinsatz = null;
                            
                        }
                        else
                        {
                            Merkmale.FestgelegterDatanormLinkVentilEinsatz = value.FestgelegterDatanormLink;
                            Merkmale.FestgelegteProduktfolgeIdVentilEinsatz = value.FestgelegteProduktfolgeId;
                        }
                        // Raised explicitly because the field, not the property, changed.
                        OnPropertyChanged(nameof(VentilEinsatzProduktLink));
                    }, 
                () => Merkmale.FestgelegteProduktfolgeIdVentilEinsatz != null || Merkmale.FestgelegterDatanormLinkVentilEinsatz != null, 
                (selectedItem,viewModels)=>
                    WähleSubBauteilProdukt(viewModels, (() => Model.Thermostatventil), _ventilEinsatzProduktfolgeUndDatanormLink),
                        ()=> IsVentilEinsatzProductEditingEnabled);

            // Initial thermostat-head selection from Merkmale. The group-id delegate is passed
            // instead of a value so that every evaluation sees the current RegelDifferenz.
            ProduktfolgeUndDatanormLinkThermostatKopf = 
                CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.Thermostatventil.GetProduktfolgenGruppenId(() => RegelDifferenz),
                                                Merkmale.FestgelegterDatanormLinkThermostatKopf,
                                                Merkmale.FestgelegteProduktfolgeIdThermostatKopf);

              // Same argument order as the valve-insert picker; it differs in its setter and
              // selection editor.
              ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer,BauteilMitEditierbaremProduktPropertyEditorViewModel>(
                () => Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>(), 
                () => ProduktfolgeUndDatanormLinkThermostatKopf, 
                value =>
                    {
                        // Guarded by the same flag as the valve insert, so the thermostat head is
                        // locked whenever the insert is.
                        if (!IsVentilEinsatzProductEditingEnabled)
                            return;

                        if (value == null)
                        {
                            Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                            Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                        }
                        else
                        {
                            Merkmale.FestgelegterDatanormLinkThermostatKopf = value.FestgelegterDatanormLink;
                            Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value.FestgelegteProduktfolgeId;
                        }

                        // Rebuilt from the just-written Merkmale values instead of storing value,
                        // so the container's group id follows the current RegelDifferenz.
                        ProduktfolgeUndDatanormLinkThermostatKopf =
                           CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.Thermostatventil.GetProduktfolgenGruppenId(() => RegelDifferenz),
                                                           Merkmale.FestgelegterDatanormLinkThermostatKopf,
                                                           Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                        
                        OnProduktChanged();

                    }, 
                () => Merkmale.FestgelegteProduktfolgeIdThermostatKopf != null || Merkmale.FestgelegterDatanormLinkThermostatKopf != null,
                (selectedItem,viewModels)=> WähleThermostatKopfProdukt(() => Model.Thermostatventil.GetProduktfolgenGruppenId(() => RegelDifferenz),viewModels, ProduktfolgeUndDatanormLinkThermostatKopf),
                () => IsVentilEinsatzProductEditingEnabled);
        }

        /// <summary>
        /// Calls the group-id delegate each time it needs the id rather than caching it.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer CreateProduktfolgeUndDatanormLinkThermostatKopf(
            Func<string> getGetProduktfolgenGruppenId,
            DatanormLink festgelegterDatanormLink,
            string festgelegteProduktfolgeId)
        {
            string produktfolgenId = GetProduktFolgenId(getGetProduktfolgenGruppenId());
            // A fixed Datanorm link takes precedence and is passed with a null product-sequence
            // id; only when no link is set is the fixed product-sequence id used. At most one of
            // the two reaches the container.
            return festgelegterDatanormLink != null ?
                                  new ProduktfolgeUndDatanormLinkContainer(
                                      ProductData.ProduktfolgenGruppenRepository,
                                      MaterialRepository,
                                      produktfolgenId,
                                      null,
                                      festgelegterDatanormLink,
                                      getGetProduktfolgenGruppenId(),
                                      ProductData) :
                                                new ProduktfolgeUndDatanormLinkContainer(
                                                    ProductData.ProduktfolgenGruppenRepository,
                                                    MaterialRepository,
                                                    produktfolgenId,
                                                    festgelegteProduktfolgeId,
                                                    null,
                                                    getGetProduktfolgenGruppenId(),
                                                    ProductData);
        }
        
        protected ProduktfolgeUndDatanormLinkContainer WähleThermostatKopfProdukt(
            Func<string> getGetProduktfolgenGruppenId,
            IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels, 
            ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
  
            // Collects the drawing symbol id of every selected component editor, so a
            // multi-selection is checked as a whole.
            var rohrnetzBauteilIds = bauteilEditorViewModels.ToArray().Select(vm => vm.RohrnetzBauteil.BauteilSymbolId).ToArray();

            // Requires exactly one distinct, non-empty id. Example: ids "A","A" pass; "A","B" or
            // an empty selection fail. An empty selection makes Count zero, so First is never
            // reached on an empty array.
            if (rohrnetzBauteilIds.Distinct().Count() != 1 || string.IsNullOrEmpty(rohrnetzBauteilIds.First()))
            {
                var messageBox = new MessageBox();
                messageBox.Show(
                    Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird);
                return null;
            }

            // Current fixed values are passed by ref so the selection dialog starts from them and
            // writes the new choice back into these locals.
            DatanormLink festgelegterDatanormLink =
                produktfolgeUndDatanormLink.FestgelegterDatanormLink;

            string festgelegteProduktfolgeId =
                produktfolgeUndDatanormLink.FestgelegteProduktfolgeId;

            // A false result ends the method with null and leaves the locals unused.
            if (!ProduktAuswahlService.TryWähleProdukt(
                   getGetProduktfolgenGruppenId(),
                        Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf,
                        null,
                        false,
                        ref festgelegterDatanormLink,
                        ref festgelegteProduktfolgeId))
            {
                return null;
            }

            // The chosen values are turned into a container for the current product group; the
            // picker setter then stores them in Merkmale.
            var result = CreateProduktfolgeUndDatanormLinkThermostatKopf(getGetProduktfolgenGruppenId,
                                              festgelegterDatanormLink,
                                              festgelegteProduktfolgeId);

            return result;
        }

        /// <summary>
        /// A result value hidden from the grid by Browsable(false); it is null when the valve has
        /// no setting.
        /// </summary>
        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.VolumenstromReglerEditorViewModel_Einstellwert), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 120)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string VentileinstellungsProperty => Model.Thermostatventil.VentilEinstellung?.GetEinstellungAsString();
        /// <summary>
        /// The read-only results below read the thermostatic valve's current values on each access;
        /// the attributes place them in the thermostatic-valve group ordered after the control
        /// band.
        /// </summary>
        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_Kv_Ist), ResourceType = typeof(Resources), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 125)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertIst => Model.Thermostatventil.KvIstWert;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.VolumenstromReglerEditorViewModel_Kv_Soll), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 130)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvSollWert => Model.Thermostatventil.KvSollWert;

        /// <summary>
        /// Virtual, so a derived editor can supply the valve authority differently.
        /// </summary>
        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_Autorität), ResourceType = typeof(Resources), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 135)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual Verhältnis? Autorität => Model.Thermostatventil.Ventilautorität;

        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_Kv_Min), ResourceType = typeof(Resources), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 140)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMin => Model.Thermostatventil.KvMin;

        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_Kv_Max), ResourceType = typeof(Resources), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 145)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMax => Model.Thermostatventil.KvMax;

        /// <summary>
        /// Virtual, like Autorität; it shows the valve's maximum differential pressure.
        /// </summary>
        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_dP_Max), ResourceType = typeof(Resources), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 150)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual DruckVerlust? DruckVerlustMax => Model.Thermostatventil.MaximalerDifferenzDruck;
    }
}
