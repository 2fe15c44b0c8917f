/*
 * Contract for the store of CAD entities. It raises change events, exposes the entity factory and
 * the entity registrations, and looks up entities by area, layers, handles, class ID or type. It
 * also runs interactive selection with prompts, returning either one entity or several.
 */
using System;
using System.Collections.Generic;
using Talrovel.Services.UserInterface;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.GraphicPrimitives;

namespace Talrovel.Studio.EntityModel
{
    public interface ICadEntityRepository
    {
        event EventHandler<EntityChangedEventArgs> BerechnungsrelevanteDatenChanged;
        event EventHandler<EntityChangedEventArgs> EntityChanged;

        CadEntityFactory EntityFactory { get; set; }
        IEnumerable<CadEntityRegistrationAttribute> EntityRegistrations { get; }

        IEnumerable<CadEntity> GetEntities(BoundingBox searchedBox = null, params string[] searchedLayers);
        
        IEnumerable<CadEntity> GetEntities(IEnumerable<string> handles,
            IProgressIndicator progressIndicator = null);
        
        /// <summary>
        /// The new() constraint lets implementations construct TEntity instances themselves.
        /// </summary>
        IEnumerable<TEntity> GetEntities<TEntity>(BoundingBox searchedBox = null, params string[] searchedLayers)
            where TEntity : CadEntity, new();

        CadEntity GetEntity(CadHandle handle);

        /// <summary>
        /// The typed lookup by handle has no constructor constraint; TEntityData only has to derive
        /// from CadEntity.
        /// </summary>
        TEntityData GetEntity<TEntityData>(CadHandle handle) where TEntityData : CadEntity;
        CadEntityRegistrationAttribute GetEntityRegistration(string entityClassId);
        CadEntityRegistrationAttribute GetEntityRegistration<TDataEntity>();
        IEnumerable<CadEntityRegistrationAttribute> GetEntityRegistrations<TDataEntity>();
        IEnumerable<CadEntity> GetSelectedEntities();
        void OnBerechnungsrelevanteDatenChanged(CadEntity entity);
        IEnumerable<CadEntity> StartSelectEntities(string prompt1);
        IEnumerable<CadEntity> StartSelectEntitiesByCrossingBox(string prompt1, string prompt2);
        CadEntity StartSelectEntity(string prompt, params string[] allowedLayers);
        /// <summary>
        /// The commands call this with a prompt only, so allowedLayers may be empty.
        /// ValidateEntityCommand and ZoomEntityCommand treat a null result as nothing picked.
        /// </summary>
        TEntityData StartSelectEntity<TEntityData>(string prompt, params string[] allowedLayers)
            where TEntityData : CadEntity;
    }
}
