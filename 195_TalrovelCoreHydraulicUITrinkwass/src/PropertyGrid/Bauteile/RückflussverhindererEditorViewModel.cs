/*
 * Declares no members, so it behaves exactly like the base editor for components with an editable
 * product.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class RückflussverhindererEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
    }
}
