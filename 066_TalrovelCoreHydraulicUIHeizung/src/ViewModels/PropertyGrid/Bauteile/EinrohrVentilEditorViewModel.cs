/*
 * Edits an EinrohrVentil in the property grid. A user bypass value is clamped to the limits the
 * model reports, the Kvs value is edited through a picker built from callbacks, and the valve
 * setting is shown as a read-only result. User entries are written into the model's Merkmale,
 * while the shown values are read back from the model. Changing the product clears both user
 * entries.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class EinrohrVentilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        public new EinrohrVentil Model => (EinrohrVentil) base.Model;

        public EinrohrVentilMerkmale Merkmale => Model.Merkmale;

        /// <summary>
        /// The picker's dialog callback reads this property only when the dialog is opened, so it
        /// must be set by then rather than when the model is set.
        /// </summary>
        [TalrovelPropertyGridDependencyAttribute]
        protected internal KvWertEditorFunctions KvWertEditorFunctions { get; set; }

        [Display(ResourceType = typeof(Resources),
            Name = "EinrohrVentil_KvsWert",
            GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust",
            Order = 3)]
        public KvsWertPickerViewModel KvsWert { get; set; }

        [Display(Name = "EinrohrVentil_BypassWert",
            ResourceType = typeof(Resources),
            GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust",
            Order = 1)]
        [HatEmptyWaterMarkText]
        public Verhältnis? BypassCurrentValue
        {
            get => Model.BypassWert;
            // The getter reads Model.BypassWert but the setter writes
            // Merkmale.FestgelegterBypassWert, so the shown value comes from the model and is not
            // simply the last entry.
            set
            {
                // A null entry skips clamping and clears the user bypass value.
                if (value.HasValue)
                {
                    // Each call reports the valve setting at its own limit; only the limits are used here.
                    var min = Model.LowestByPassValue(out var einstellung);
                    var max = Model.HighestByPassValue(out einstellung);

                    // For example, with limits 0.2 and 0.8 an entry of 0.9 is stored as 0.8 and
                    // 0.1 as 0.2; values inside the range are stored unchanged.
                    if (value < min)
                    {
                        value = min;
                    }
                    else if (value > max)
                    {
                        value = max;
                    }
                }

                Merkmale.FestgelegterBypassWert = value;
                OnSetProperty(nameof(BypassCurrentValue), false);
            }
        }

        /// <summary>
        /// True only while a user bypass value is stored, whether or not it was clamped.
        /// </summary>
        public bool BypassIsUserValue => Merkmale.FestgelegterBypassWert.HasValue;

        public virtual bool BypassIsEnabled
        {
            get
            {
                var min = Model.LowestByPassValue(out var einstellung);
                var max = Model.HighestByPassValue(out einstellung);

                // The field is disabled only when the range has collapsed to a single value and
                // the model already holds that value, so there is nothing left to choose.
                if (min == max && Model.BypassWert == min)
                {
                    return false;
                }

                return true;
            }
        }

        [Display(Name = "EinrohrVentil_Einstellung",
            ResourceType = typeof(Resources),
            GroupName = "ThermischerVerteilerEditorViewModel_GroupName_Druckverlust",
            Order = 10)]
        [IstErgebnisProperty]
        [ReadOnly(true)]
        [Browsable(true)]
        public string VentileinstellungsProperty => Model.VentilEinstellung;

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // Each lambda reads Model or Merkmale when it is invoked, so the picker always works
            // on the model that is current at that moment. It reports a user value exactly when
            // FestgelegterKvWert is set.
            KvsWert = KvsWertPickerViewModel.Create(
                () => Model.KvWert,
                value => Merkmale.FestgelegterKvWert = value,
                s => KvWertEditorFunctions.ShowKvWertBerechnungDialog(s),
                () => IsHerstellerNeutralesMaterial,
                () => Merkmale.FestgelegterKvWert.HasValue
            );
        }

        protected override void OnProduktChanged()
        {
            base.OnProduktChanged();

            // Both user entries are cleared so that neither carries over to the new product.
            // Afterwards BypassIsUserValue and the picker's user-value check report false.
            Merkmale.FestgelegterKvWert = null;
            Merkmale.FestgelegterBypassWert = null;
        }
    }
}
