/*
 * Registers _Top, which sets the view point of the active CadCommandsHelper.VdView to the
 * direction (0, 0, 1) with one setViewPoint call; no redraw is requested here.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Top View.
    /// </summary>
    [CommandRegistration("_Top")]
    public class SetViewPointToTopCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.setViewPoint(new Coordinate(0.0, 0.0, 1.0));
        }
    }
}
