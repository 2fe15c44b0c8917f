/*
 * Shows the material pane: the ralmeria products of the active document with their quantities.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talrovel.Revit.Ralmeria.Views;

namespace Talrovel.Revit.Ralmeria.Commands
{
    [Transaction(TransactionMode.ReadOnly)]
    public class ShowMaterialViewerCommand : IExternalCommand
    {
        /// <summary>
        /// The pane, made by RalmeriaApplication at start-up.
        /// </summary>
        public static ProductsViewerPage ProductsViewerPage { get; set; }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            ProductsViewerPage.SetUiApplication(commandData.Application);
            ProductsViewerPage.Show(commandData.Application);
            return Result.Succeeded;
        }
    }
}
