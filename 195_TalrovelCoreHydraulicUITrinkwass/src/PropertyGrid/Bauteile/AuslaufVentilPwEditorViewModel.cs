/*
 * Adds no members and takes all its behaviour from GenericEinzelVerbraucherEditorViewModel closed
 * over AuslaufVentilPw; being internal, it is visible only inside its assembly.
 */
namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile;

using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

internal class AuslaufVentilPwEditorViewModel : GenericEinzelVerbraucherEditorViewModel<AuslaufVentilPw>
{
}
