/*
 * Overrides only GetUserInput, which calls Join on the document's CadCommands and returns true; no
 * non-interactive step is overridden.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern 
{
    [CommandRegistration("_join")]
    public class JoinCommand : CadApiCommand
    {
        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Join();
            return true;
        }
    }
}
