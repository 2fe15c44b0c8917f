using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor
{
    /// <summary>
    /// Marks a panel of the drinking-water options editor; the editor shows these after the
    /// trade-neutral panels.
    /// </summary>
    public interface ITrinkwasserOptionenPanelViewModel : IHydraulikOptionenEditorPanelViewModel
    {
    }
}
