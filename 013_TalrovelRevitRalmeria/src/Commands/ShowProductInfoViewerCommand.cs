/*
 * Shows the product info pane (the ralmeria page of the selected component).
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talrovel.Revit.Ralmeria.Views;

namespace Talrovel.Revit.Ralmeria.Commands
{
    [Transaction(TransactionMode.ReadOnly)]
    public class ShowProductInfoViewerCommand : IExternalCommand
    {
        /// <summary>
        /// The pane, made by RalmeriaApplication at start-up.
        /// </summary>
        public static ProductInfoViewer ProductInfoViewer { get; set; }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ProductInfoViewer.Show(commandData.Application);
            return Result.Succeeded;
        }
    }
}
