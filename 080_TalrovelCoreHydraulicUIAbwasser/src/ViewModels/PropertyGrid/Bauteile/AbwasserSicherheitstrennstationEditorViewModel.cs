/*
 * Property-grid editor for an EntwässerungsObjekt-based component. It hides the inherited
 * Vorwandsystem picker and turns on editing of the Abflussberechnung.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class AbwasserSicherheitstrennstationEditorViewModel : EntwässerungsObjektEditorViewModelBase
    {
        [Display(Name = "")]
        [ReadOnly(true)]
        [Browsable(false)]
        public override PickerViewModel<IPickerRecord> Vorwandsystem { get; set; }

        /// <summary>
        /// Returns true unconditionally, so editing is enabled for every instance.
        /// </summary>
        protected override bool AbflussberechnungIsEditingEnabled() => true;
    }
}
