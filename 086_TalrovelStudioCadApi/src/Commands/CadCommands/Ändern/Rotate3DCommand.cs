/*
 * GetUserInput calls Rotate3D on the document's CadCommands and returns true regardless.
 * ExecuteNonInteractive is empty, so all work happens during input.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.CadApi.Commands.CadCommands.Ändern 
{
    [CommandRegistration("_Rotate3D")]
    public class Rotate3DCommand : CadApiCommand
    {
        public override void ExecuteNonInteractive()
        {

        }

        public override bool GetUserInput()
        {
            CadDocument.CadCommands.Rotate3D();
            return true;
        }
    }
}
