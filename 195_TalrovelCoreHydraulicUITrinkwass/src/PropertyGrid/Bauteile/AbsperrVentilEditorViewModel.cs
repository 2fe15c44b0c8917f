/*
 * Adds no members of its own and reuses the zeta-value component editor unchanged.
 */
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class AbsperrVentilEditorViewModel : BauteilMitZetaWertEditorViewModel
    {
    }
}
