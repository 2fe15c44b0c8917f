/*
 * Registers _zooma, which fits the active view to its drawing extents. It reads the extents from
 * the view, resets the scroll, zooms to the extent box and redraws. Without an active view it only
 * shows the NoActiveVdView message.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Zoom All.
    /// </summary>
    [CommandRegistration("_zooma")]
    public class ZoomAllCommand : CadApiCommand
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
                Point3D scrollPoint = new Point3D();
                Point3D extensionMin = new Point3D();
                Point3D extensionMax = new Point3D();
                // Both corners are filled by reference from the view's current extents.
                CadCommandsHelper.VdView.getExtension(ref extensionMin, ref extensionMax);
                // The scroll comes from a freshly constructed point, not from the extents, and is
                // set before the zoom box is applied.
                CadCommandsHelper.VdView.setScroll(scrollPoint.x, scrollPoint.y);
                CadCommandsHelper.VdView.setZoomXY(extensionMin, extensionMax);
                CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
            }
        }
    }
}
