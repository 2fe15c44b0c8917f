/*
 * Extends the heat consumer editor for a consumer described by a Kv or zeta value. It adds a zeta
 * input and a Kv picker, both working directly on Model.Merkmale. The picker is rebuilt in
 * OnSetModel after the base setup, so each model gets callbacks bound to its own Merkmale. The
 * injected KvWertEditorFunctions turns typed text into a Kv value and opens the calculation
 * dialog.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.WPF.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WärmeVerbraucherMitKvOderZetaWertEditorViewModel : WärmeVerbraucherEditorViewModel
    {
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        /// <summary>
        /// Hides the base Model with a narrower cast; the model must be a
        /// WärmeVerbraucherMitKvOderZetaWert.
        /// </summary>
        public new WärmeVerbraucherMitKvOderZetaWert Model => (WärmeVerbraucherMitKvOderZetaWert)base.Model;

        public WärmeVerbraucherMitKvOderZetaWertMerkmale Merkmale => Model.Merkmale;

        [Display(Name = "Zeta-Wert (-)", GroupName = "Druckverlust", Order = 1)]
        [HatEmptyWaterMarkText]
        public ZetaWert? ZetaWertCurrentValue
        {
            get
            {
                return Merkmale.ZetaWert;
            }
            set
            {
                // Clearing stores Zero rather than null, so zero is the "no user value" marker
                // checked below.
                Merkmale.ZetaWert = value ?? ZetaWert.Zero;
                OnSetProperty(nameof(ZetaWertCurrentValue));
            }
        }

        public bool ZetaWertIsUserValue
        {
            get
            {
                // False for both null and zero, so a cleared zeta shows as not user-set.
                return ZetaWertCurrentValue.HasValue
                       && ZetaWertCurrentValue != ZetaWert.Zero;
            }
        }

        [Display(Name = "Kv-Wert (m³/h)", GroupName = "Druckverlust", Order = 3)]
        public PickerViewModel KvsWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();
            
            // The empty valueCreator means no preset list. The text shown is the formatted KvWert,
            // or null when none is set. Typed text is parsed as m³/h, and null clears the value.
            // Selection counts as done once a KvWert exists. The dialog receives the current
            // KvWert.
            KvsWert = new PickerViewModelMitAuswahlEditor<string, BauteilMitDatanormInfosPropertyEditorViewModel>(
                valueCreator: () => Enumerable.Empty<string>(),
                getStringResult: () => Merkmale.KvWert.HasValue ? $"{Merkmale.KvWert:MH}" : null,
                userSelectionOption: value => { Merkmale.KvWert = value != null ? KvWertEditorFunctions.GetKvWertFromStringInM3PerHour(value) : (KvWert?)null; },
                userSelectionIsDone: () => Merkmale.KvWert.HasValue,
                userValueBuilder: (selectedItem, viewModels) => KvWertEditorFunctions.ShowKvWertBerechnungDialog(Merkmale.KvWert),
                showManuellConfigModeBuilder:() => true,
                saveAction: null,
                useScrollableInnerContent: true);
        }
    }
}
