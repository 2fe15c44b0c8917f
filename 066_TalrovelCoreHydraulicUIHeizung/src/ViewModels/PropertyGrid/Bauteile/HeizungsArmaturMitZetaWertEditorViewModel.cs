/*
 * Declares a distinct editor type whose behaviour is inherited unchanged from
 * BauteilMitZetaWertEditorViewModel.
 */
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class HeizungsArmaturMitZetaWertEditorViewModel : BauteilMitZetaWertEditorViewModel
    {
    }
}
