/*
 * Flow-divider view model that adds nothing to its editable-product base.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class StrömungsteilerEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
    }
}
