/*
 * Registers _ucs _p. Its work runs in GetUserInput, which sets the active UCS to
 * CadCommandsHelper.BkView and then saves the current view, leaving Cancel untouched.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Einstellungen
{
    using Talrovel.Studio.Engine.CommandModel;

    /// <summary>
    /// Sets the active UCS to last View.
    /// </summary>
    [CommandRegistration("_ucs _p")]
    public class BkViewCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
        }

        /// <inheritdoc/>
        public override void GetUserInput(ref bool Cancel)
        {
            CadCommandsHelper.VdView.ActiveUCS = CadCommandsHelper.BkView;
            CadCommandsHelper.SaveCurrentView();
        }
    }
}
