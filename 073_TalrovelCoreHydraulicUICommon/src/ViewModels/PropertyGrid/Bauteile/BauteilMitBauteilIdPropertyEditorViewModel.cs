/*
 * Adds to the component property editor an editable component ID and read-only location fields for
 * OKS, room, storey and building. Setting a model builds a picker over callbacks: a getter for the
 * main component's ID, a setter that stores a fixed ID in the component's features, a check
 * whether a fixed ID exists, an editor callback that shows the ID dialog, and a condition that
 * exactly one property editor item is selected. Room data is looked up once per model through the
 * injected room repository and cached. Each location field falls back to "-" when its data is
 * missing.
 */
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    public abstract class BauteilMitBauteilIdPropertyEditorViewModel : BasisBauteilPropertyEditorViewModel,
        IPropertyEditorItemViewModelBenötigtSelectedItems
    {
        /// <summary>
        /// Placeholder for every location field when the component, room, storey or building is
        /// missing.
        /// </summary>
        public const string DefaultWennKeinRaum = "-";

        /// <summary>
        /// Set once the lookup has run, even when it returned null, so a missing room is not
        /// queried again until OnSetModel clears it.
        /// </summary>
        private bool _initedRaumInfo;
        private RaumInfo _raumInfo;

        /// <summary>
        /// Starts empty, so the picker's single-selection condition is false until
        /// StoreSelectedPropertyEditorItems is called.
        /// </summary>
        protected object[] SelectedPropertyEditorItems = new object[0];

        // Injected
        [TalrovelPropertyGridDependency]
        protected IDialogViewer<BauteilIdEditorViewModel> BauteilIdEditorViewer { get; set; }

        // Injected
        [TalrovelPropertyGridDependency]
        protected IRaumRepository RaumRepository { get; set; }

        public IRohrnetzBauteil RohrnetzBauteil => Model;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_BauteilId_Bauteilbezeichnung", ResourceType = typeof(Resources),
            GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Bauteildaten", Order = 1)]
        public PickerViewModel BauteilId { get; set; }

        protected RaumInfo RaumInfo
        {
            get
            {
                // With no model the repository is called with a null OKS.
                if (!_initedRaumInfo)
                {
                    _initedRaumInfo = true;
                    // Looked up once per Model from the OKS of the main component, so a changed OKS
                    // is not picked up afterwards.
                    _raumInfo = RaumRepository.TryGetRaumInfo(RohrnetzBauteil?.HauptBauteil.OKS);
                }

                return _raumInfo;
            }
        }

        /// <summary>
        /// OKS is read straight from the main component and not through the cached RaumInfo, so it
        /// shows the current value while the room fields keep the first lookup.
        /// </summary>
        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_OKS_OKS", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 300)]
        [ReadOnly(true)]
        public string OKS => RohrnetzBauteil?.HauptBauteil.OKS ?? DefaultWennKeinRaum;

        /// <summary>
        /// This and the following fields read the cached RaumInfo; a null at any step of the chain
        /// yields "-".
        /// </summary>
        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Raumname_Raumname", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 301)]
        [ReadOnly(true)]
        public string Raumname => RaumInfo?.Raum?.Name ?? DefaultWennKeinRaum;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Raumnummer_Raumnummer", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 302)]
        [ReadOnly(true)]
        public string Raumnummer => RaumInfo?.Raum?.FormattedId ?? DefaultWennKeinRaum;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Geschossname_Geschossname", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 303)]
        [ReadOnly(true)]
        public string Geschossname => RaumInfo?.Geschoss?.Name ?? DefaultWennKeinRaum;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Geschossnummer_Geschossnummer", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 304)]
        [ReadOnly(true)]
        public string Geschossnummer => RaumInfo?.Geschoss?.FormattedId ?? DefaultWennKeinRaum;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Gebäudename_Gebäudename", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 305)]
        [ReadOnly(true)]
        public string Gebäudename => RaumInfo?.Gebäude?.Name ?? DefaultWennKeinRaum;

        [Display(Name = "BauteilMitBauteilIdPropertyEditorViewModel_Gebäudenummer_Gebäudenummer", ResourceType = typeof(Resources), GroupName = "BauteilMitBauteilIdPropertyEditorViewModel_GroupName_Ort", Order = 306)]
        [ReadOnly(true)]
        public string Gebäudenummer => RaumInfo?.Gebäude?.FormattedId ?? DefaultWennKeinRaum;

        protected override void OnSetModel()
        {
            // Cleared first, so any RaumInfo read from this point on looks up the new model's
            // room.
            _initedRaumInfo = false;
            base.OnSetModel();

            if (RohrnetzBauteil != null)
            {
                // The callbacks read RohrnetzBauteil when they run, not when the picker is built,
                // so they always act on the model current at that time.
                BauteilId = new PickerViewModelMitAuswahlEditor<string, BauteilMitBauteilIdPropertyEditorViewModel>(
                    Enumerable.Empty<string>,
                    () => RohrnetzBauteil.HauptBauteil.BauteilId,
                    value => RohrnetzBauteil.Merkmale.FestgelegteBauteilId = value,
                    () => RohrnetzBauteil.Merkmale.FestgelegteBauteilId != null,
                    (s, viewModels) => ShowBauteilIdEditorDialog(),
                    () => SelectedPropertyEditorItems.Length == 1);
            }
            else
            {
                // With no model, the ID property is null.
                BauteilId = null;
            }
        }

        /// <summary>
        /// The picker's condition reads this array's length: with two selected items it returns
        /// false.
        /// </summary>
        public void StoreSelectedPropertyEditorItems(object[] selectedItems)
        {
            SelectedPropertyEditorItems = selectedItems;
        }

        private string ShowBauteilIdEditorDialog()
        {
            var bauteil = RohrnetzBauteil;
            if (bauteil == null)
            {
                return null;
            }

            // The viewer's view model is prefilled with the current ID and the component; Bauteil
            // has to be set here because the used-ID set excludes it.
            var viewModel = BauteilIdEditorViewer.ViewModel;
            viewModel.BauteilId = bauteil.HauptBauteil.BauteilId;
            viewModel.Bauteil = bauteil;

            var ok = BauteilIdEditorViewer.ShowDialog();

            // A cancelled dialog returns null instead of the unchanged ID.
            return ok ? viewModel.BauteilId : null;
        }
    }
}
