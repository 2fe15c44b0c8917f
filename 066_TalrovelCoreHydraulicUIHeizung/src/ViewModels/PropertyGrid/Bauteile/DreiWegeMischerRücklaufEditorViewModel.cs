/*
 * Three-way mixer editor subtype that adds nothing to the inherited editor.
 */
namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class DreiWegeMischerRücklaufEditorViewModel : DreiWegeMischerEditorViewModel
    {

    }
}
