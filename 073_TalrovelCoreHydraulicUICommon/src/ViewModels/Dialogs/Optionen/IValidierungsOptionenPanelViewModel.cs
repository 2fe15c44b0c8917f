namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen
{
    /// <summary>
    /// A panel of the validation rule options editor.
    /// </summary>
    public interface IValidierungsOptionenPanelViewModel : IHydraulikOptionenEditorPanelViewModel
    {
    }
}
