/*
 * Registers _Bottom, which sets the view point of the active CadCommandsHelper.VdView to the
 * direction (0, 0, -1) with one setViewPoint call; no redraw is requested here.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Bottom View.
    /// </summary>
    [CommandRegistration("_Bottom")]
    public class SetViewPointToBottomCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.setViewPoint(new Coordinate(0.0, 0.0, -1.0));
        }
    }
}
