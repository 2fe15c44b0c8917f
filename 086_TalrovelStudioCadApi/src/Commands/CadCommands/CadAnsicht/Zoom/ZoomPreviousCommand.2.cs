/*
 * Registers _zoomp, which swaps the active view's coordinate system, dimension and zoom with the
 * copies kept in CadCommandsHelper.OldCData, OldDimension and OldZoom. Running it twice returns to
 * the starting view. Without an active view it shows NoActiveVdView.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Zoom
{
    using Talrovel.Studio.Engine.CommandModel;
    using Talrovel.Studio.Engine.UiModel.MessageService;
    using VectorDraw.Generics;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Zoom Previous.
    /// </summary>
    [CommandRegistration("_zoomp")]
    public class ZoomPreviousCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            if (CadCommandsHelper.VdView == null)
            {
                MessageBox.Show("NoActiveVdView");
                return;
            }

            // The current state is captured first because the setters below overwrite it with the
            // stored state.
            CoordinateData cData = CadCommandsHelper.VdView.ParentReference.CoordinateSystemReference.CloneToCoordinateData();
            Point3DStruct dimension = CadCommandsHelper.VdView.Dimension;
            double zoom = CadCommandsHelper.VdView.Zoom;
            CadCommandsHelper.VdView.setCoordinateSystemMgd(CadCommandsHelper.OldCData);
            CadCommandsHelper.VdView.Dimension = CadCommandsHelper.OldDimension;
            CadCommandsHelper.VdView.Zoom = CadCommandsHelper.OldZoom;
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
            // Storing the captured state after the redraw turns the next call into a return to
            // this one's starting view.
            CadCommandsHelper.OldCData = cData;
            CadCommandsHelper.OldDimension = dimension;
            CadCommandsHelper.OldZoom = zoom;
        }
    }
}
