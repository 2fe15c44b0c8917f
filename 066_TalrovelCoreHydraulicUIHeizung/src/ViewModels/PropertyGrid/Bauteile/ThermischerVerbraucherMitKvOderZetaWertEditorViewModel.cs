/*
 * Extends the thermal-consumer editor with pressure-loss inputs: a zeta value edited directly and
 * a Kv value edited through a picker that can open a calculation dialog. The four IsExternalValue
 * overrides read flags from the model's characteristics. Any value marked external therefore
 * disables its field, and the base setter ignores writes to it.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class ThermischerVerbraucherMitKvOderZetaWertEditorViewModel : ThermischerVerbraucherEditorViewModel
    {
        /// <summary>
        /// Supplies the Kv calculation dialog that the picker opens.
        /// </summary>
        [TalrovelPropertyGridDependency]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        public new ThermischerVerbraucherMitKvOderZetaWert Model => (ThermischerVerbraucherMitKvOderZetaWert)base.Model;

        public new ThermischerVerbraucherMitKvOderZetaWertMerkmale Merkmale => Model.Merkmale;

        [System.ComponentModel.DataAnnotations.Display(Name = nameof(Resources.ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert)
                                               , ResourceType = typeof(Resources)
                                               , GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust)
                                               , Order = 1)]
        [HatEmptyWaterMarkText]
        public ZetaWert? ZetaWertCurrentValue
        {
            get => Merkmale.ZetaWert;
            set
            {
                // Clearing the field stores ZetaWert.Zero rather than null, so the getter then
                // returns zero. ZetaWertIsUserValue therefore treats zero the same as an unset
                // value.
                Merkmale.ZetaWert = value ?? ZetaWert.Zero;
                OnSetProperty(nameof(ZetaWertCurrentValue));
            }
        }

       
        public bool ZetaWertIsUserValue => ZetaWertCurrentValue != null && ZetaWertCurrentValue != ZetaWert.Zero;

        [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.ThermischerVerteilerEditorViewModel_GroupName_Druckverlust), Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Built after base.OnSetModel. The lambdas read Merkmale on every call, so they always
            // act on the current model, and the picker is editable only while
            // IsThermischerVerbraucherEditingEnabled is true.
            KvsWert = KvsWertPickerViewModel.Create(getKvWert: () => Merkmale.KvWert,
                                                    setKvWert: value => Merkmale.KvWert = value,
                                                    showKvWertBerechnungsDialog: s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
                                                    getIsEditingEnabled: () => IsThermischerVerbraucherEditingEnabled);
        }

        /// <summary>
        /// These casts require the Merkmale object to be a ThermischerVerbraucherMerkmale.
        /// Otherwise reading a flag throws InvalidCastException.
        /// </summary>
        public override bool VorlaufTemperaturIsExternalValue => ((ThermischerVerbraucherMerkmale)Merkmale).VorlaufTemperaturIstExternerWert;
        public override bool RücklaufTemperaturIsExternalValue => ((ThermischerVerbraucherMerkmale)Merkmale).RücklaufTemperaturIstExternerWert;
        public override bool LeistungInWattIsExternalValue => ((ThermischerVerbraucherMerkmale)Merkmale).LeistungIstExternerWert;
        public override bool InhaltIsExternalValue => ((ThermischerVerbraucherMerkmale)Merkmale).InhaltIstExternerWert;
    }
}
