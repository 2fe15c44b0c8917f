/*
 * Registers _Front, which sets the view point of the active CadCommandsHelper.VdView to the
 * direction (0, -1, 0) with one setViewPoint call; no redraw is requested here.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button Front View.
    /// </summary>
    [CommandRegistration("_Front")]
    public class SetViewPointToFrontCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.setViewPoint(new Coordinate(0.0, -1.0, 0.0));
        }
    }
}
