/*
 * GetUserInput calls Bhatch on the document's CadCommands and returns true regardless.
 * ExecuteNonInteractive is empty, so all work happens during input.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Werkzeuge 
{
    [CommandRegistration("_hatch")]
    public class BhatchCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {
            
        }

        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Bhatch();
            return true;
        }
    }
}
