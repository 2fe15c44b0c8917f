/*
 * Hidden command "ecs" that does its work during input: the user picks one element, and the
 * transform matrix of its block reference is passed with 0.3 to the inherited ShowCs.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.TestDataGeneration
{
    [CommandRegistration("ecs", Hidden = true)]
    public class ShowEcsDirection : SpTestCommand
    {
        public override bool GetUserInput()
        {
            var result = CadDocument.UserActions.StartPickBoxSelection("Bauteile... (Enter)");
            // Each step returns false on failure: nothing picked, an entity that is not a
            // RohrnetzEntity, or one not drawn as a block reference.
            if (result == null)
            {
                return false;
            }

            var entity = EntityRepository.GetEntity(result.SelectionHandle) as RohrnetzEntity;
            if (entity == null)
            {
                return false;
            }

            if (!(entity.GetCadObject() is CadBlockReference cadBlockRef))
            {
                return false;
            }

            ShowCs(cadBlockRef.Matrix, 0.3);

            return true;
        }
    }
}
