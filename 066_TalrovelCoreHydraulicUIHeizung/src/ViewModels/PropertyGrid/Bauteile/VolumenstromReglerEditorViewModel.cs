/*
 * Presents a volume flow regulator in the heating property grid. Most of its read-only result and
 * product data come straight from the regulator model. The effective pressure (Wirkdruck) also
 * needs the volume flow of the pipe section that holds the regulator, which OnSetModel looks up
 * and caches. The protected helpers let derived editors choose a thermostat head product.
 * WähleThermostatKopfProdukt checks the selected components and opens the product picker with the
 * current choice, then hands the result to CreateProduktfolgeUndDatanormLinkThermostatKopf, which
 * builds the container.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class VolumenstromReglerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Flow of the section the regulator sits in, assigned only in OnSetModel. It is null when
        /// no section is found, and Wirkdruck then shows no value.
        /// </summary>
        protected Volumenstrom? VolumenstromVonVentilTeilstrecke;

        protected override void OnSetModel()
        {
            // Base setup runs first so that Model is in place before VolumenstromRegler casts it.
            base.OnSetModel();
            Teilstrecke volumenstromReglerTeilstrecke =
                TryGetTeilstreckeVonEinbauteil(VolumenstromRegler);
            // The section lookup can return null, so the null-conditional chain leaves the cached
            // flow null instead of throwing.
            VolumenstromVonVentilTeilstrecke = volumenstromReglerTeilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
        }

        /// <summary>
        /// Browsable(false) hides this from the grid. It yields null when the regulator has no
        /// valve setting; otherwise it passes the .NET "F1" format string, which means one decimal
        /// place.
        /// </summary>
        [Display(Name = "VolumenstromReglerEditorViewModel_Einstellwert",
            ResourceType = typeof(Resources), GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten", Order = 105)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(false)]
        public string VentileinstellungsProperty => VolumenstromRegler.VentilEinstellung?.GetEinstellungAsString("F1");

        [Display(Name = "VolumenstromReglerEditorViewModel_Ist_Druckverl",
            ResourceType = typeof(Resources), GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten", Order = 110)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? IstDruckVerlust => VolumenstromRegler.IstDruckVerlust;

        [Display(Name = "VolumenstromReglerEditorViewModel_Kv_Soll", ResourceType = typeof(Resources),
            GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten", Order = 115)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public KvWert? KvWertSoll => VolumenstromRegler.KvSollWert;

        [Display(Name = "VolumenstromReglerEditorViewModel_Nennweite",
            ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Order = 120)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public int? Nennweite => VolumenstromRegler.Nennweite;

        [Display(Name = "VolumenstromReglerEditorViewModel_Min_Volumenstr",
            ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Order = 125)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public Volumenstrom? MinimalerVolumenstromInM3ProH => VolumenstromRegler.MinimalerVolumenstrom;

        [Display(Name = "VolumenstromReglerEditorViewModel_Max_Volumenstr",
            ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Order = 130)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public Volumenstrom? MaximalerVolumenstromInM3ProH => VolumenstromRegler.MaximalerVolumenstrom;

        /// <summary>
        /// Computed only when a section flow was cached, because the regulator's
        /// GetWirkDruckVerlust needs that flow as its argument.
        /// </summary>
        [Display(Name = "VolumenstromReglerEditorViewModel_Wirkdruck",
            ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Order = 135)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? Wirkdruck => VolumenstromVonVentilTeilstrecke.HasValue ? VolumenstromRegler.GetWirkDruckVerlust(VolumenstromVonVentilTeilstrecke.Value) : (DruckVerlust?) null;

        [Display(Name = "VolumenstromReglerEditorViewModel_Max_Differenzdr",
            ResourceType = typeof(Resources), GroupName = "VolumenstromReglerEditorViewModel_GroupName_Produktdaten", Order = 140)]
        [ReadOnly(true)]
        [IstErgebnisProperty]
        public DruckVerlust? MaximalerDifferenzDruck => VolumenstromRegler.MaximalerDifferenzDruck;

        /// <summary>
        /// Casts Model on every access, so a model of another type throws InvalidCastException. It
        /// is virtual so that derived editors can return a narrower regulator type.
        /// </summary>
        protected virtual VolumenstromReglerBase VolumenstromRegler => (VolumenstromReglerBase)Model;

        /// <summary>
        /// At most one of the two fixed choices reaches the container. A Datanorm link, when
        /// present, wins and the product line id is passed as null; otherwise the product line id
        /// is passed with a null link. The group-id delegate is invoked twice, once to resolve the
        /// product line id and once as a constructor argument.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer
            CreateProduktfolgeUndDatanormLinkThermostatKopf(Func<string> getGetProduktfolgenGruppenId,
                DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId)
        {
            string produktFolgenId =
                GetProduktFolgenId(getGetProduktfolgenGruppenId());

            if (festgelegterDatanormLink != null)
            {
                return new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository,
                    MaterialRepository, produktFolgenId, null,
                    festgelegterDatanormLink,
                    getGetProduktfolgenGruppenId(), ProductData);
            }

            return new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository,
                MaterialRepository, produktFolgenId,
                festgelegteProduktfolgeId,
                null,
                getGetProduktfolgenGruppenId(), ProductData);
        }

        protected ProduktfolgeUndDatanormLinkContainer
            WähleThermostatKopfProdukt(Func<string> getGetProduktfolgenGruppenId,
                System.Collections.Generic.IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel>
                    bauteilEditorViewModels,
                ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
            // Symbol ids of the main component behind each selected editor. The picked product is
            // meant for all of them, so the ids must match.
            string[] bauteilIdsToFind =
                bauteilEditorViewModels.ToArray().Select(vm => vm.RohrnetzBauteil.HauptBauteil.BauteilSymbolId)
                    .ToArray();

            // Accepts exactly one distinct, non-empty id. For example, ids {A, A} pass, while {A,
            // B} or an empty list fail. An empty list gives Count() 0, and the short-circuit stops
            // First() from throwing on it.
            if (bauteilIdsToFind.Distinct().Count() != 1 || string.IsNullOrEmpty(bauteilIdsToFind.First()))
            {
                new MessageBox().Show(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird,
                    icon: TalrovelMessageBoxImage.Warning);
                // Null means nothing was chosen, and callers have to handle it.
                return null;
            }

            // The current choice seeds the picker, so produktfolgeUndDatanormLink must not be null
            // here. TryWähleProdukt updates both values through ref.
            DatanormLink festgelegterDatanormLink = produktfolgeUndDatanormLink.FestgelegterDatanormLink;
            string festgelegteProduktfolgeId = produktfolgeUndDatanormLink.FestgelegteProduktfolgeId;
            if (!ProduktAuswahlService.TryWähleProdukt(getGetProduktfolgenGruppenId(),
                Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf,
                null,
                false,
                ref festgelegterDatanormLink,
                ref festgelegteProduktfolgeId))
            {
                // If the picker is cancelled, the method returns null without building a
                // container.
                return null;
            }

            return CreateProduktfolgeUndDatanormLinkThermostatKopf(getGetProduktfolgenGruppenId,
                festgelegterDatanormLink, festgelegteProduktfolgeId);
        }
    }
}
