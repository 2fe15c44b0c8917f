namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Notentwässerung darstellen.
    /// </summary>
    public class NotentwässerungsTeilstreckeEditorViewModel : AbwasserSammelteilstreckeEditorViewModel
    {
    }
}
