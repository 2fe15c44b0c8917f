/*
 * The dialog that picks a product whose Revit family is to be loaded.
 */
namespace Talrovel.Revit.Ralmeria.ViewModels
{
    public class FamilySelectionDialogViewModel : RalmeriaSelectionDialogViewModel
    {
        public string RalmeriaSearchUrl { get; } = RalmeriaApplication.RalmeriaSearchWithClientInfo;
    }
}
