/*
 * Declares a property grid editor that reuses the base product editing without changes.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Adds no members, so IsProductEditingEnabled keeps the base value true and the product picker
    /// stays editable.
    /// </summary>
    public class NeutralesBauteilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
    }
}
