/*
 * Declares an internal editor type that inherits everything from
 * BauteilMitEditierbaremProduktPropertyEditorViewModel unchanged.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    internal class HeizungsFilterEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
    }
}
