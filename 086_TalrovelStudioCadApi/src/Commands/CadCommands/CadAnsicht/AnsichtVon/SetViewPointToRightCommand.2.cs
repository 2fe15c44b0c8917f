/*
 * Registers _Right, which sets the view point of the active CadCommandsHelper.VdView to the
 * direction (1, 0, 0) with one setViewPoint call; no redraw is requested here.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Right View.
    /// </summary>
    [CommandRegistration("_Right")]
    public class SetViewPointToRightCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.setViewPoint(new Coordinate(1.0, 0.0, 0.0));
        }
    }
}
