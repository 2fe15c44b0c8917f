/*
 * Contract for reading CadEntity objects out of a drawing and for reporting changes to them.
 * Entities can be queried by bounding box and layer names, by handle strings or a CadHandle, or
 * filtered to one entity type. TryGetEntities returns the found entities paired with a sequence of
 * CadGraphicObject. Registration lookups return CadEntityRegistrationAttribute values for a class
 * id or a type, and two On... methods take a changed CadEntity alongside two events carrying
 * EntityChangedEventArgs.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using System;
using System.Collections.Generic;

namespace Talrovel.Core.EntityModel
{
    public interface ICadEntityRepository
    {
        event EventHandler<EntityChangedEventArgs> BerechnungsrelevanteDatenChanged;
        event EventHandler<EntityChangedEventArgs> EntityChanged;
        CadEntityFactory EntityFactory { get; set; }

        IEnumerable<CadEntity> GetEntities(BoundingBox searchedBox = null, params string[] searchedLayers);

        (IEnumerable<CadEntity>, IEnumerable<CadGraphicObject>) TryGetEntities(BoundingBox searchedBox = null,
            params string[] searchedLayers);
        IEnumerable<CadEntity> GetEntities(IEnumerable<string> handles);
        IEnumerable<TEntity> GetEntities<TEntity>(
            BoundingBox searchedBox = null, params string[] searchedLayers) where TEntity : CadEntity, new();
        CadEntity GetEntity(CadHandle handle);
        TEntityData GetEntity<TEntityData>(CadHandle handle) where TEntityData : CadEntity;
        CadEntityRegistrationAttribute GetEntityRegistration(string entityClassId);
        CadEntityRegistrationAttribute GetEntityRegistration<TDataEntity>();
        IEnumerable<CadEntityRegistrationAttribute> GetEntityRegistrations<TDataEntity>();
        void OnBerechnungsrelevanteDatenChanged(CadEntity entity);
        void OnEntityChanged(CadEntity entity);

        IEnumerable<CadEntity> GetEntitiesFromHandles(IEnumerable<string> handles);
    }
}
