/*
 * Command registered as "_removeFaces" that calls RemoveFaces on the current document's CAD
 * commands while gathering user input, then always reports success; the non-interactive step does
 * nothing.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands._3DTools
{
    [CommandRegistrationAttribute("_removeFaces")]
    public class RemoveFacesCommand : CadApiCommand
    {
        #region INetCommand Implementation
        public override void ExecuteNonInteractive()
        {
        }
        public override bool GetUserInput()
        {
            this.CadDocument.CadCommands.RemoveFaces();
            return true;
        }

        #endregion
    }
}
