/*
 * Property-grid editor for a BelüftungsVentil that adds no members to
 * BauteilMitEditierbaremProduktPropertyEditorViewModel.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    internal class BelüftungsVentilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        public BelüftungsVentilEditorViewModel()
        {

        }
    }
}
