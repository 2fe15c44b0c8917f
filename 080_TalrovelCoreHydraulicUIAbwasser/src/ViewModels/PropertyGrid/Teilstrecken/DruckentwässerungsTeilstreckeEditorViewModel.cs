namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Druckentwässerung darstellen.
    /// </summary>
    public class DruckentwässerungsTeilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
    {
    }
}
