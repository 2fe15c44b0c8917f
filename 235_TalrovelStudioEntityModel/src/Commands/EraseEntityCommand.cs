/*
 * A hidden command that deletes one entity from the model space. It uses the command's current
 * entity, or asks the user to select one when no current entity is set.
 */
using Talrovel.Services.DeveloperExceptionManager;
using Talrovel.Studio.CadApi.ModelSpace;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.EntityModel.Commands
{
    [CommandRegistration("EraseEntity", Hidden = true)]
    public class EraseEntityCommand : CadEntityCommand
    {
        /// <summary>
        /// Empty, so nothing is prompted before execution; the selection prompt happens inside
        /// ExecuteNonInteractive instead.
        /// </summary>
        public override void GetUserInput(ref bool Cancel)
        {
        }

        public override void ExecuteNonInteractive()
        {
            CadEntity entity = CurrentEntity ?? EntityRepository.StartSelectEntity<CadEntity>("Objekt selektieren");

            InstanceManager.GetInstanceOf<IModelSpace>().DeleteEntity(entity);
        }
    }
}
