/*
 * Command registered as "_hideEdges" that calls HideEdges on the current document's CAD commands
 * while gathering user input, then always reports success; the non-interactive step does nothing.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    [CommandRegistrationAttribute("_hideEdges")]
    public class HideEdgesCommand : CadApiCommand
    {
        #region INetCommand Implementation
        public override void ExecuteNonInteractive()
        {
        }
        public override bool GetUserInput()
        {
            this.CadDocument.CadCommands.HideEdges();
            return true;
        }

        #endregion
    }
}
