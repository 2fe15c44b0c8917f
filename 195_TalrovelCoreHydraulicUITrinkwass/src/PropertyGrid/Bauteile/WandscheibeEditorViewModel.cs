/*
 * Adds nothing to the form-piece editor with standard sizing, so wall plates get exactly its
 * properties.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class WandscheibeEditorViewModel : FormstückBauteilMitStandardAuslegungEditorViewModel
    {
    }
}
