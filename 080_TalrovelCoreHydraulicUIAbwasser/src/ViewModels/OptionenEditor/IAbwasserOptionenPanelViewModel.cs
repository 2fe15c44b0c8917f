using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    /// <summary>
    /// Marks a panel of the wastewater options editor; the editor shows these after the
    /// trade-neutral panels.
    /// </summary>
    public interface IAbwasserOptionenPanelViewModel : IHydraulikOptionenEditorPanelViewModel
    {
    }
}
