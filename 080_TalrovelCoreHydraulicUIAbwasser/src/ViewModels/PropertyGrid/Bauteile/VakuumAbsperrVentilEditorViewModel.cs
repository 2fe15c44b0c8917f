using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Ui.PropertyGrids;

using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
	/// <summary>
	/// Das ViewModel für den PropertyGrid Editor einer VakuumAbsperrVentile wird erstellt.
	/// </summary>
    public class VakuumAbsperrVentilEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
	{
	}
}
