using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl
{
    /// <summary>
    /// Builds the CAD preview of the flow path selection dialog: the controller and the control that shows the drawing.
    /// </summary>
    public interface IFließwegCadSelectionControllerFactory
    {
        IFließwegCadSelectionController Create(out UserControl cadSelectionControl);
    }
}
