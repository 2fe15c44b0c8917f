/*
 * Registers _View3DWire, which sets the active view's render mode to Wireframe and then redraws
 * the view.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DWire.
    /// </summary>
    [CommandRegistration("_View3DWire")]
    public class SetRenderModeToWireCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.RenderMode = vdRenderMode.Wireframe;
            // The redraw comes after the mode change, so the repaint uses the new mode and
            // includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
