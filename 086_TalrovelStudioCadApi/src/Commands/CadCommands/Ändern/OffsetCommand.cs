/*
 * GetUserInput calls Offset on the document's CadCommands and returns true regardless.
 * ExecuteNonInteractive is empty, so all work happens during input.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern 
{
    [CommandRegistration("_Offset")]
    public class OffsetCommand : CadApiCommand
    {

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Offset();
            return true;
        }
    }
}
