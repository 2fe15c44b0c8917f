/*
 * Creates and saves a user block within GetUserInput, which then returns true;
 * ExecuteNonInteractive does nothing, so all work happens during input.
 */
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.DocumentHandling;



namespace Talrovel.Studio.Hydraulic.Cad.Commands
{
    [CommandRegistration("CreateBlock")]
    public class CreateBlockCommand : CadApiCommand
    {
        public override bool GetUserInput()
        {
            CadDocument.UserActions.CreateAndSaveUserBlock();
            return true;
        }

        public override void ExecuteNonInteractive()
        {
            return;
        }
    }
}
