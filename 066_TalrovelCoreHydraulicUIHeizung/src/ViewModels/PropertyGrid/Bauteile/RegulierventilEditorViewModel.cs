/*
 * Abstract base for property-grid editors of static heating regulating valves. When the model is
 * set, `OnSetModel` caches the design-case volume flow of the pipe segment holding the valve.
 * `DruckVerlust` recomputes the pressure loss from that cached flow on every read. The remaining
 * result rows read straight from the cast valve model. Thermostat-head selection runs in this
 * order: `WähleThermostatKopfProdukt` checks that all selected components share one drawing
 * symbol, then lets `ProduktAuswahlService` update the link and product-sequence id, and finally
 * `CreateProduktfolgeUndDatanormLinkThermostatKopf` wraps the result in a new container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System.Linq;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public abstract class RegulierventilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {

        #region Attribute

        /// <summary>
        /// Assigned only in `OnSetModel`. It stays null when no pipe segment is found for the
        /// valve, and `DruckVerlust` then also yields null.
        /// </summary>
        protected Volumenstrom? VolumenstromVonVentilTeilstrecke;

        #endregion
        #region Properties

        /// <summary>
        /// Virtual so derived editors can expose the model differently. As written, it throws
        /// `InvalidCastException` for a model of another type.
        /// </summary>
        protected virtual StatischesHeizungsRegulierVentil Regulierventil => (StatischesHeizungsRegulierVentil)Model;

        /// <summary>
        /// The value is not stored. Each read calls `BerechneDruckverlust` with the cached segment
        /// flow, so it reflects the flow captured at the last `OnSetModel`.
        /// </summary>
        [Display(Name = nameof(Resources.RegulierventilEditorViewModel_DruckVerlust),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 100
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? DruckVerlust => VolumenstromVonVentilTeilstrecke == null ? null : (DruckVerlust?)Regulierventil.BerechneDruckverlust(VolumenstromVonVentilTeilstrecke.Value);

        /// <summary>
        /// Hidden from the grid. It yields null when the valve has no setting.
        /// </summary>
        [Display(Name = nameof(Resources.VolumenstromReglerEditorViewModel_Einstellwert), ResourceType = typeof(Resources),
              GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 105)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string VentileinstellungsProperty => Regulierventil.VentilEinstellung?.GetEinstellungAsString();

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VentilHeizkörperEditorViewModel_Kv_Ist),
            ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 110
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertIst => Regulierventil.KvIstWert;


        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_Kv_Soll),
            ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
            Order = 115
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertSoll => Regulierventil.KvSollWert;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_Nennweite), ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
            Order = 130
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public int? Nennweite => Regulierventil.Nennweite;


        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VentilHeizkörperEditorViewModel_Kv_Min),
            ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
            Order = 135
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMin => Regulierventil.KvMin;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VentilHeizkörperEditorViewModel_Kv_Max),
            ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
            Order = 140
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvMax => Regulierventil.KvMax;

        /// <summary>
        /// Virtual so a subclass can suppress it. `RücklaufverschraubungEditorViewModel` overrides
        /// it to null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VentilHeizkörperEditorViewModel_dP_Max),
            ResourceType = typeof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources),
            GroupName = nameof(Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.VolumenstromReglerEditorViewModel_GroupName_Produktdaten),
            Order = 145
        )]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public virtual DruckVerlust? DruckVerlustMax => Regulierventil.MaximalerDifferenzDruck;
        #endregion
        /// <summary>
        /// The base runs first, then the segment lookup. The null-conditional means a valve without
        /// a segment leaves the cached flow null rather than throwing.
        /// </summary>
        protected override void OnSetModel()
        {
            base.OnSetModel();
            this.VolumenstromVonVentilTeilstrecke = TryGetTeilstreckeVonEinbauteil(Regulierventil)?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;

        }

        /// <summary>
        /// Exactly one of the two selections reaches the container. When a fixed Datanorm link
        /// exists, the product-sequence id is passed as null. Otherwise the id is passed and the
        /// link is null, so the link wins when both are present. The group-id delegate is invoked
        /// twice: once to resolve `produktfolgenId` and once as a constructor argument.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer CreateProduktfolgeUndDatanormLinkThermostatKopf(Func<string> getGetProduktfolgenGruppenId, DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId)
        {
            var produktfolgenId = GetProduktFolgenId(getGetProduktfolgenGruppenId());

            return festgelegterDatanormLink != null
            ? new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository, MaterialRepository, produktfolgenId, null, festgelegterDatanormLink, getGetProduktfolgenGruppenId(), ProductData)
            : new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository, MaterialRepository, produktfolgenId, festgelegteProduktfolgeId, null, getGetProduktfolgenGruppenId(), ProductData);

        }

        /// <summary>
        /// Returns null in two cases: when the selection is rejected or when the user cancels.
        /// Otherwise it returns a freshly built container.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer WähleThermostatKopfProdukt(Func<string> getGetProduktfolgenGruppenId, IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {

            // Collects one drawing symbol id per selected editor. Two editors with ids "A" and "A"
            // give one distinct id and pass. Ids "A" and "B" give two and trigger the warning.
            var bauteilSymbolIds = bauteilEditorViewModels.ToArray().Select(vm => vm.RohrnetzBauteil.BauteilSymbolId).ToArray();

            // An empty selection gives a distinct count of 0, so the check short-circuits before
            // `First()` and returns null after the warning. A single shared id that is null or
            // empty is rejected too.
            if (bauteilSymbolIds.Distinct().Count() != 1 || string.IsNullOrEmpty(bauteilSymbolIds.First()))
            {
                new MessageBox().Show(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird, icon: TalrovelMessageBoxImage.Warning);
                return null;

            };

            // The current choices seed the dialog. They are passed by `ref`, so the service can
            // overwrite them with what the user picks.
            var festgelegterDatanormLink = produktfolgeUndDatanormLink.FestgelegterDatanormLink;
            var festgelegteProduktfolgeId = produktfolgeUndDatanormLink.FestgelegteProduktfolgeId;

            if (!ProduktAuswahlService.TryWähleProdukt(getGetProduktfolgenGruppenId(), Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf, null, false, ref festgelegterDatanormLink, ref festgelegteProduktfolgeId))
                return null;

            return CreateProduktfolgeUndDatanormLinkThermostatKopf(getGetProduktfolgenGruppenId, festgelegterDatanormLink, festgelegteProduktfolgeId);

        }
    }
}
