/*
 * Registers _View3DShadeOn, which sets the active view's render mode to ShadeOn and then redraws
 * the view.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DShadeOn.
    /// </summary>
    [CommandRegistration("_View3DShadeOn")]
    public class SetRenderModeToShadeOnCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.RenderMode = vdRenderMode.ShadeOn;
            // The redraw comes after the mode change, so the repaint uses the new mode and
            // includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
