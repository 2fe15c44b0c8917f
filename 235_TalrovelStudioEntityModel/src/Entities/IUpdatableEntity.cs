/*
 * Entities that UpdateEntitiesCommand refreshes one by one through Update.
 */
namespace Talrovel.Studio.EntityModel.Entities
{
    public interface IUpdatableEntity
    {
        void Update();
    }
}
