namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Lüftungsteilstrecken darstellen.
    /// </summary>
    public class LüftungsTeilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
    {
    }
}
