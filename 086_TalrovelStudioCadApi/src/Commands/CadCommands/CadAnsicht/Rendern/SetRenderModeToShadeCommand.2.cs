/*
 * Registers _View3DShade. It chooses a shade-type render mode from the alias that invoked it,
 * applies that mode to the active view and redraws.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.Rendern
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Render;

    /// <summary>
    /// Describes Button View3DShade.
    /// </summary>
    [CommandRegistration("_View3DShade")]
    public class SetRenderModeToShadeCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            vdRenderMode renderMode = vdRenderMode.Shade;
            if (CommandInfo != null)
            {
                // Alias mapping: _SHADE gives Shade, _SHADEDGE gives ShadeEdge, _SHADEDGES gives
                // ShadeEdgeOn, and any other alias gives ShadeEdge. With no CommandInfo the
                // default Shade stays.
                renderMode = ((CommandInfo.Alias == "_SHADE") ? vdRenderMode.Shade : ((CommandInfo.Alias == "_SHADEDGE") ? vdRenderMode.ShadeEdge : ((!(CommandInfo.Alias == "_SHADEDGES")) ? vdRenderMode.ShadeEdge : vdRenderMode.ShadeEdgeOn)));
            }

            CadCommandsHelper.VdView.RenderMode = renderMode;
            // The redraw includes the background.
            CadCommandsHelper.VdView.Redraw(redrawBackGround: true);
        }
    }
}
