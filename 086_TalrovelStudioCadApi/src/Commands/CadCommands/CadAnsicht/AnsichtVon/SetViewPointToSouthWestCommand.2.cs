/*
 * Registers _SW, which sets the active view's view point to (1, 1, 1) through setViewPoint. The
 * vector is not normalized, so its length is about 1.73.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.CadAnsicht.AnsichtVon
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Geometry;

    /// <summary>
    /// Describes Button South-West View.
    /// </summary>
    [CommandRegistration("_SW")]
    public class SetViewPointToSouthWestCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
            CadCommandsHelper.VdView.setViewPoint(new Coordinate(1.0, 1.0, 1.0));
        }
    }
}
