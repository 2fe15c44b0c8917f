/*
 * Registers _View3DHide, which sets the active view's render mode to Hide and then redraws the
 * view.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DHide.
    /// </summary>
    [CommandRegistration("_View3DHide")]
    public class SetRenderModeToHideCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.RenderMode = vdRenderMode.Hide;
            // The redraw comes after the mode change, so the repaint uses the new mode and
            // includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
