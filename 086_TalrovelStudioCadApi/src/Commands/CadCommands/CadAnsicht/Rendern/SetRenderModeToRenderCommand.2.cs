/*
 * Registers _View3DRender, which sets the active view's render mode to Render and then redraws the
 * view.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DRender.
    /// </summary>
    [CommandRegistration("_View3DRender")]
    public class SetRenderModeToRenderCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.RenderMode = vdRenderMode.Render;
            // The redraw comes after the mode change, so the repaint uses the new mode and
            // includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
