/*
 * Adds no members, so this editor behaves exactly like its base.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
	public class DruckUndNotentwässerungTeilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
	{
	}
}
