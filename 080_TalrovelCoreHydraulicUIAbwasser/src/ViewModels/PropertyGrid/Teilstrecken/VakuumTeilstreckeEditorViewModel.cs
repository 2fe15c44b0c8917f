namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Teilstrecken
{
    /// <summary>
    /// ViewModel für den Teilstreckeneditor für alle Teilstrecken, die Vakuum darstellen.
    /// </summary>
    public class VakuumTeilstreckeEditorViewModel : AbwasserTeilstreckeEditorViewModel
    {
    }
}
