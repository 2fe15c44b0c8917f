/*
 * Registers _ucsw. GetUserInput sets the active view's UCS to vdUCS.World and only then calls
 * SaveCurrentView, leaving Cancel untouched; ExecuteNonInteractive does nothing.
 */
namespace Talrovel.Studio.CadApi.Commands.CadCommands.Einstellungen
{
    using Talrovel.Studio.Engine.CommandModel;
    using VectorDraw.Professional.vdObjects;

    /// <summary>
    /// Describes Button "Last World".
    /// </summary>
    [CommandRegistration("_ucsw")]
    public class BkWorldCommand : CadApiCommand
    {
        /// <inheritdoc/>
        public override void ExecuteNonInteractive()
        {
        }

        /// <inheritdoc/>
        public override void GetUserInput(ref bool Cancel)
        {
            CadCommandsHelper.VdView.ActiveUCS = vdUCS.World;
            CadCommandsHelper.SaveCurrentView();
        }
    }
}
