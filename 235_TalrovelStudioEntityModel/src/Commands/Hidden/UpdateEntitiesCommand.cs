/*
 * A hidden command that calls Update on every repository entity that implements IUpdatableEntity.
 * It reports progress for each entity through IProgressIndicator. The total is counted in a first
 * pass over the entities, and the entities are enumerated a second time inside the PerformStep
 * callback.
 */
using System.Linq;
using Talrovel.Services.UserInterface;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.EntityModel.Entities;

namespace Talrovel.Studio.EntityModel.Commands.Hidden
{
    [CommandRegistration("UpdateEntities", Hidden = true)]
    internal class UpdateEntitiesCommand : CadEntityCommand
    {
        public override void ExecuteNonInteractive()
        {
            var progressInd = InstanceManager.GetInstanceOf<IProgressIndicator>();

            int count = 0;
            // Counted before the loop so that every report carries the same Maximum. GetEntities
            // is therefore called twice.
            int all = EntityRepository.GetEntities().Count();

            progressInd.PerformStep("UpdateEntities", (Progress) =>
            {
                foreach (var entity in EntityRepository.GetEntities())
                {
                    // The report comes before the update, so Process shows how many entities are
                    // finished. With 3 entities, the reports read 0, 1 and 2 out of 3.
                    Progress.Report(new ProgressReport() { Maximum = all, Process = count, StatusMessage = entity.Handle });
                    // An entity that does not implement IUpdatableEntity becomes null here, and
                    // Update skips it.
                    Update(entity as IUpdatableEntity);

                    count++;
                }
            });
        }

        private void Update(IUpdatableEntity e)
        {
            using (new BlockDispose())
            {
                e = e as IUpdatableEntity;

                if (e == null)
                    return;

                e.Update();
            }
        }
    }
}
