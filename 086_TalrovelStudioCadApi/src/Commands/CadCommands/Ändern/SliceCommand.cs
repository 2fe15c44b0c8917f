/*
 * Overrides only GetUserInput, which calls Slice on the document's CadCommands and returns true;
 * no non-interactive step is overridden.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern 
{

    [CommandRegistration("_Slice")]
    public class SliceCommand : CadApiCommand
    {
        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Slice();
            return true;
        }
    }
}
