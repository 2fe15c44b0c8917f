/*
 * Adds a property-grid entry for the flow calculation type of the second inlet to the base FK5
 * editor. When a model is set, the base setup runs first and then the picker is rebuilt against
 * the current features, so it always points at the newly set model.
 */
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class FK5_2ZuläufeEditorViewModel : FK5EditorViewModelBase
    {
        /// <summary>
        /// Hides the base member by casting Model; this throws if Model is not an FK5_2Zuläufe.
        /// </summary>
        protected new FK5_2Zuläufe Sicherheitstrennstation
            => (FK5_2Zuläufe) Model;

        [Display(Name = nameof(Resources.FK5_2ZuläufeEditorViewModel_DurchflussberechnungZulauf2_Durchflussberechnung_Zulauf_2),
            ResourceType = typeof(Resources),
            GroupName = nameof(Resources.GenericMischverbraucherEditorViewModel_GroupName_Bauteildaten), Order = 4)]
        public EnumPickerViewModel<DurchflussBerechnungsTyp?> DurchflussberechnungZulauf2 { get; set; }

        protected override void OnSetModel()
        {
            base.OnSetModel();

            // With no stored value the picker shows the default and reports no user value;
            // choosing null stores null, so the default is shown again.
            DurchflussberechnungZulauf2 = new EnumPickerViewModel<DurchflussBerechnungsTyp?>(
                getProperty: () => Merkmale.DurchflussBerechnungsTypZulauf2 ?? FK5Merkmale.DurchflussBerechnungsTypZulauf2Default,
                setProperty: value => Merkmale.DurchflussBerechnungsTypZulauf2 = value,
                getIsUserValue: () => Merkmale.DurchflussBerechnungsTypZulauf2 != null);
        }
    }
}
