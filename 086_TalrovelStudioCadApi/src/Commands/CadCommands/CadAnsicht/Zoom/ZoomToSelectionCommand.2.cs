/*
 * Registers _zoomToSel, which fits the active view to the bounding box that
 * ZoomCalculator.CalculateZoomXY computes for the current selection set. It returns silently
 * without a view and shows NoActVdGSelSetGtZoomObject when the selection is null or empty.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using VectorCad.Helper;
    using VectorDraw.Geometry;
    using VectorDraw.Professional.vdObjects;

    /// <summary>
    /// Describes Button Zoom To Selection.
    /// </summary>
    [CommandRegistration("_zoomToSel")]
    public class ZoomToSelectionCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            // This call runs before the view check, so it happens even when the command returns
            // early.
            vdFigure.vdSortEntitiesByHandleArgs(typeof(vdFigure), null);
            if (CadCommandsHelper.VdView == null)
            {
                return;
            }

            if (CadCommandsHelper.VdView.gSelectionSet == null || CadCommandsHelper.VdView.gSelectionSet.Count == 0)
            {
                MessageBox.Show("NoActVdGSelSetGtZoomObject");
                return;
            }

            Coordinate gMax;
            Coordinate gMin;
            ZoomCalculator.CalculateZoomXY(CadCommandsHelper.VdView.gSelectionSet, out gMin, out gMax);
            // Zoom and coordinate system are reset before setZoomXY, so the fit does not start
            // from the current ones.
            CadCommandsHelper.VdView.Zoom = 1.0;
            CadCommandsHelper.VdView.setCoordinateSystem(new CoordinateData(0.0, 0.0, 1.0, 0.0));
            CadCommandsHelper.VdView.setZoomXY(gMin, gMax);
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
