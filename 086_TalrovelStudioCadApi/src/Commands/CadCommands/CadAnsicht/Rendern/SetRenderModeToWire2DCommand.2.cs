/*
 * Registers _View3DWire2D, which sets the active view's render mode to Wire2d and then redraws the
 * view.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DWire2D.
    /// </summary>
    [CommandRegistration("_View3DWire2D")]
    public class SetRenderModeToWire2DCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.RenderMode = vdRenderMode.Wire2d;
            // The redraw comes after the mode change, so the repaint uses the new mode and
            // includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
