/*
 * Gives the Thermotrenner the three-connection branch editor without any changes.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class ThermotrennerEditorViewModel : VerzweigungMit3AnschlüssenViewModel
    {
    }
}
