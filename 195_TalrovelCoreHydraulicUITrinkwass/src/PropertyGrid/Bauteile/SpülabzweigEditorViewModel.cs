/*
 * Declares no members; it behaves exactly like VerzweigungMit3AnschlüssenViewModel.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Spuelabzweig;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class SpülabzweigEditorViewModel : VerzweigungMit3AnschlüssenViewModel
    {
    }
}
