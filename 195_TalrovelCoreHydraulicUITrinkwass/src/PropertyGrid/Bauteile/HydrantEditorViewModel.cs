/*
 * Adapts the generic single-consumer editor to hydrants. It overrides six inherited properties
 * with auto-properties that carry ReadOnly(true) and Browsable(false). Each keeps its Display name
 * key but moves into the hydrant group. The type argument Hydrant ties the base editor's model
 * handling to hydrants.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
	public class HydrantEditorViewModel : GenericEinzelVerbraucherEditorViewModel<Hydrant>
	{
        /// <summary>
        /// Auto-property override with its own backing field, so neither accessor runs the base
        /// implementation. Because the property is virtual, any assignment made through it in base
        /// code also lands in this field.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_Nutzungsart_Nutzungsart", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override RepositoryRecordPickerViewModel<NutzungsartViewModel> Nutzungsart { get; set; }

        /// <summary>
        /// Same pattern as Nutzungsart: the getter returns only what was last assigned, and the
        /// value stays null until something sets it.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_Nutzungseinheit_Nutzungseinheit", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override RepositoryRecordPickerViewModel<NutzungseinheitViewModel> Nutzungseinheit { get; set; }

        /// <summary>
        /// The picker wraps a nullable calculation type. Since this override replaces the base
        /// accessors, a GetIsUserValue or other setup only applies to the instance actually
        /// assigned here.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_Durchflussberechnung_Durchflussberechnung", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override EnumPickerViewModel<DurchflussBerechnungsTyp?> Durchflussberechnung { get; set; }

        /// <summary>
        /// Nullable bool whose default is null. Null therefore means that nothing has assigned a
        /// value yet, not that the hydrant is marked false.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_IstSpülrelevant_IstSpülrelevant", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override bool? IstSpülrelevantCurrentValue { get; set; }

        /// <summary>
        /// Holds a plain stored picker instance. The Display attributes only affect how the
        /// property is labelled and grouped, not how it is set.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_Vorwandsystem_Vorwandsystem", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }

        /// <summary>
        /// Last of the six hidden overrides; it follows the same read-only, non-browsable pattern
        /// with its own backing field.
        /// </summary>
        [Display(Name = "GenericEinzelVerbraucherEditorViewModel_Ausstattungsmuster_Ausstattungsmuster", ResourceType = typeof(Properties.Resources), GroupName = "GenericEinzelVerbraucherEditorViewModel_GroupName_Verbraucher_Hydrant")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Ausstattungsmuster { get; set; }

    }
}
