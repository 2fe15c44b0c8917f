/*
 * Registers _limits. GetUserInput flips the active view's ShowGripsOnLockedLayers flag, so each
 * run reverses the previous one, and ExecuteNonInteractive does nothing.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Einstellungen
{
    using Talrovel.Studio.Engine.CommandModel;

    /// <summary>
    /// Describes Button "Zoom Limits".
    /// </summary>
    [CommandRegistration("_limits")]
    public class ZoomLimitsCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
        }

        /// <inheritdoc/>
        public override void GetUserInput(ref bool Cancel)
        {
            CadCommandsHelper.VdView.ShowGripsOnLockedLayers = !CadCommandsHelper.VdView.ShowGripsOnLockedLayers;
        }
    }
}
