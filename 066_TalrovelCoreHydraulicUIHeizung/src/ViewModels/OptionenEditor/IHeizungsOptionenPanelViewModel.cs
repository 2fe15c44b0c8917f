using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor
{
    /// <summary>
    /// Marks a panel of the heating options editor; the editor shows these after the
    /// trade-neutral panels.
    /// </summary>
    public interface IHeizungsOptionenPanelViewModel : IHydraulikOptionenEditorPanelViewModel
    {
    }
}
