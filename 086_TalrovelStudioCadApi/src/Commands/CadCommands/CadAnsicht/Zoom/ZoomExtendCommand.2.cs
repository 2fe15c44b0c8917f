/*
 * Registers _zoome, which resets the active view's zoom and coordinate system and then fits the
 * view to the box held in ZoomCalculator.BoundingBox. Without an active view it shows
 * NoActiveVdView.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using VectorCad.Helper;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Zoom Extend.
    /// </summary>
    [CommandRegistration("_zoome")]
    public class ZoomExtendCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            if (CadCommandsHelper.VdView == null)
            {
                MessageBox.Show("NoActiveVdView");
            }
            else
            {
                // Zoom and coordinate system are reset before setZoomXY, so the fit does not start
                // from the current zoom or coordinate system.
                CadCommandsHelper.VdView.Zoom = 1.0;
                CadCommandsHelper.VdView.setCoordinateSystem(new CoordinateData(0.0, 0.0, 1.0, 0.0));
                CadCommandsHelper.VdView.setZoomXY(ZoomCalculator.BoundingBox.eMin, ZoomCalculator.BoundingBox.eMax);
                CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
            }
        }
    }
}
