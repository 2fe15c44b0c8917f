/*
 * Validates one entity interactively. A preset entity is selected in the model space when the
 * command starts; otherwise input asks the user to pick one and cancels if nothing is picked.
 * Execution shows a notice, calls Validate, and then reports success.
 */
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Services.UserInterface;
using Talrovel.Studio.CadApi.ModelSpace;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("ValidateObject")]
    public class ValidateEntityCommand : CadEntityCommand
    {
        public override void OnStartingCommand()
        {
            if (CurrentEntity == null)
                return;

            InstanceManager.GetInstanceOf<IModelSpace>().SelectEntity(CurrentEntity);
        }

        public override void GetUserInput(ref bool Cancel)
        {
            if(CurrentEntity == null)
                CurrentEntity = EntityRepository.StartSelectEntity<CadEntity>("Objekt selektieren");

            // This second check catches an empty selection. Setting Cancel keeps execution from
            // calling Validate on null.
            if (CurrentEntity == null)
                Cancel = true;
        }

        public override void ExecuteNonInteractive()
        {
            InstanceManager.GetInstanceOf<ICadUserInput>().AskQuestion("Die ausgewählte Entität wird validiert, wenn ein Fehler aufgetreten ist oder das Symbol falsch angezeigt wird, sollten sie einen Issue melden");

            CurrentEntity.Validate();

            // Reached only when Validate returns without throwing, so the success message follows
            // a validation that passed.
            InstanceManager.GetInstanceOf<ICadUserInput>().ShowInfoMessage("Die Entität ist fehlerfrei");
        }
    }
}
