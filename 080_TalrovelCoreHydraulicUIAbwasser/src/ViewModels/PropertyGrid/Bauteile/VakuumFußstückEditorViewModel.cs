using Talrovel.Common.Exceptions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
	/// <summary>
	/// Das ViewModel für den PropertyGrid Editor eines VakuumFußstück wird erstellt.
	/// </summary>
    public class VakuumFußstückEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
	{
	}
}
