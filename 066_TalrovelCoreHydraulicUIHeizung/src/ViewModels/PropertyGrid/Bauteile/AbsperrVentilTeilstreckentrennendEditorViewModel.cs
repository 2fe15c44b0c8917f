/*
 * Declares an editor view model that derives from BauteilMitZetaWertEditorViewModel and inherits
 * all of its behaviour unchanged.
 */
using Talrovel.Core.Hydraulic.UI.Fluid.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class AbsperrVentilTeilstreckentrennendEditorViewModel : BauteilMitZetaWertEditorViewModel
    {
    }
}
