/*
 * Property-grid editor for a single-pipe thermostatic valve that adds the controller differential
 * and the thermostat head product to the inherited valve editor. Both pickers write into the
 * valve's Merkmale. A cached ProduktfolgeUndDatanormLinkContainer describes the current head
 * choice and is rebuilt after each change, because the product group it uses depends on the
 * controller differential. Choosing a head goes through WähleThermostatKopfProdukt, which requires
 * all edited components to share one drawing symbol before it asks ProduktAuswahlService for a
 * product.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Material.ProductSeries;
using Talrovel.Material.TechnicalData;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Material.CharacteristicCurves;
using System;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class EinrohrThermostatVentilEditorViewModel : EinrohrVentilEditorViewModel
    {
        #region Model/Merkmale

        /// <summary>
        /// Hides base.Model with a cast, so a model of any other type throws on access; Merkmale
        /// goes through it as well.
        /// </summary>
        public EinrohrThermostatVentil Model => (EinrohrThermostatVentil)base.Model;
        public EinrohrThermostatVentilMerkmale Merkmale => Model.Merkmale;
        #endregion

        #region Properties (Thermostatkopf)

        /// <summary>
        /// Current head selection shown by ProduktLinkThermostatKopf; rebuilt in OnSetModel and
        /// after every change to the differential or the head.
        /// </summary>
        private ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf { get; set; }

        [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_XP_Band), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 155, ResourceType = typeof(Resources))]
        public PickerViewModel<string> RegelDifferenzPicker { get; set; }

        [Display(Name = nameof(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf), GroupName = nameof(Resources.VentilHeizkörperEditorViewModel_Thermostatventil), Order = 2, ResourceType = typeof(Resources))]
        public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel> ProduktLinkThermostatKopf { get; set; }

        /// <summary>
        /// Only one differential is offered; formatting 2.0 with F0 gives the entry "2K".
        /// </summary>
        private readonly string[] _availableRegelDifferenzen =
        {
            $"{2.0:F0}K"
        };

        public EinrohrThermostatVentilEditorViewModel()
        {
            // Built before any model is set; the delegates touch Model only when invoked, so the
            // picker must not be queried before OnSetModel.
            RegelDifferenzPicker = new PickerViewModel<string>(
                () => _availableRegelDifferenzen,
                () => $"{Model.RegelDifferenz:F0}K",
                value =>
                {
                    // Removes the character at index 1, so "2K" parses to 2; an entry must be one
                    // digit followed by the unit. Null clears the stored differential.
                    Merkmale.RegelDifferenz = value == null ? (double?)null : double.Parse(value.Remove(1, 1));
                    // A new differential selects a different product group, so the fixed head link
                    // and id are cleared before the container is rebuilt from the now empty
                    // choice.
                    Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
                    Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
                    ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.GetProduktfolgenGruppenId(() => Model.RegelDifferenz), Merkmale.FestgelegterDatanormLinkThermostatKopf, Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                },
                () => Merkmale.RegelDifferenz != null,
                () => false);
        }

        protected override void OnSetModel()
        {
            base.OnSetModel();

            ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.GetProduktfolgenGruppenId(() => Model.RegelDifferenz), Merkmale.FestgelegterDatanormLinkThermostatKopf, Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
            // The item source is empty, so a head can only be chosen through the editor delegate;
            // the displayed value is the cached container.
            ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>
            (
                () => Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>(),
                () => ProduktfolgeUndDatanormLinkThermostatKopf,
                value =>
                {
                    // Null clears both the link and the product sequence id; otherwise both are
                    // copied from the chosen container.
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

                    // Rebuild the cache from the updated Merkmale, then notify through
                    // OnProduktChanged.
                    ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(() => Model.GetProduktfolgenGruppenId(() => Model.RegelDifferenz), Merkmale.FestgelegterDatanormLinkThermostatKopf, Merkmale.FestgelegteProduktfolgeIdThermostatKopf);
                    OnProduktChanged();
                },
                () => Merkmale.FestgelegteProduktfolgeIdThermostatKopf != null || Merkmale.FestgelegterDatanormLinkThermostatKopf != null,
                (selectedItem, viewModels) => WähleThermostatKopfProdukt(() => Model.GetProduktfolgenGruppenId(() => Model.RegelDifferenz), viewModels, ProduktfolgeUndDatanormLinkThermostatKopf),
                () => true
            );
        }

        /// <summary>
        /// Derives the product sequence id from the group id and wraps it with either the fixed
        /// Datanorm link or the fixed product sequence id. The link takes precedence, so the
        /// container never carries both. The group id delegate is invoked twice.
        /// </summary>
        protected ProduktfolgeUndDatanormLinkContainer CreateProduktfolgeUndDatanormLinkThermostatKopf(Func<string> getGetProduktfolgenGruppenId, DatanormLink festgelegterDatanormLink, string festgelegteProduktfolgeId)
        {
            var produktFolgenId = GetProduktFolgenId(getGetProduktfolgenGruppenId());
            if (festgelegterDatanormLink != null)
            {
                return new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository, MaterialRepository, produktFolgenId, null, festgelegterDatanormLink, getGetProduktfolgenGruppenId(), ProductData, null);
            }
            else
            {
                return new ProduktfolgeUndDatanormLinkContainer(ProductData.ProduktfolgenGruppenRepository, MaterialRepository, produktFolgenId, festgelegteProduktfolgeId, null, getGetProduktfolgenGruppenId(), ProductData, null);
            }
        }

        protected ProduktfolgeUndDatanormLinkContainer WähleThermostatKopfProdukt(Func<string> getGetProduktfolgenGruppenId, IEnumerable<BauteilMitEditierbaremProduktPropertyEditorViewModel> bauteilEditorViewModels, ProduktfolgeUndDatanormLinkContainer produktfolgeUndDatanormLink)
        {
            // Collect the drawing symbol id of every edited component; exactly one distinct,
            // non-empty id is required, e.g. ids "A" and "A" pass, while "A" and "B" fail. An
            // empty selection gives zero distinct ids and fails before First() is reached.
            string[] itemIds = bauteilEditorViewModels.ToArray().Select(vm => vm.RohrnetzBauteil.BauteilSymbolId).ToArray();
            if (itemIds.Distinct().Count() != 1 || string.IsNullOrEmpty(itemIds.First()))
            {
                var messageBox = new MessageBox();
                messageBox.Show(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Die_Eigenschaft_Thermostatkopf_kann_bei_mehreren_Bauteilen_nur_dann_geändert_werden_wenn_für_alle_Bauteile_das_gleiche_Bauteil_in_der_Zeichnung_verwendet_wird, icon: TalrovelMessageBoxImage.Warning);
                // Returns null after the warning, so no product selection is attempted.
                return null;
            }

            // Seed the ref arguments with the current choice; TryWähleProdukt can write the new
            // selection back into them.
            var thermostatkopfErgebnis = produktfolgeUndDatanormLink.FestgelegterDatanormLink;
            var thermostatkopfGruppenId = produktfolgeUndDatanormLink.FestgelegteProduktfolgeId;
            var thermostatkopfAuswahl = ProduktAuswahlService.TryWähleProdukt(getGetProduktfolgenGruppenId(), Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf, null, false, ref thermostatkopfErgebnis, ref thermostatkopfGruppenId);
            if (!thermostatkopfAuswahl)
            {
                // A false result returns null without building a container.
                return null;
            }

            return CreateProduktfolgeUndDatanormLinkThermostatKopf(getGetProduktfolgenGruppenId, thermostatkopfErgebnis, thermostatkopfGruppenId);
        }
        #endregion
    }
}
