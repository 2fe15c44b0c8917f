/*
 * Turns graphic objects of a CAD document into typed CadEntity data objects and raises change
 * events for them. Entity classes are found by scanning loaded assemblies for
 * CadEntityRegistrationAttribute, and each registration supplies a class id, a display name and
 * default layers. The selection and box-and-layer paths fetch objects from CadDocument, ask
 * EntityFactory which registered type each object maps to, create an instance through the factory
 * and fill it with LoadFromAutoCadEntity. The handle paths instead pick the type by matching the
 * object's layer against the registrations' default layers. The registration list is built once
 * and cached in a static field shared by every repository instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Talrovel.Services.UserInterface;
using Talrovel.Services.Utilities;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using Talrovel.Util;
using Sw;

namespace Talrovel.Studio.EntityModel
{
    public partial class CadEntityRepository : ICadEntityRepository
    {
        /// <summary>
        /// Created in the constructor with this repository as its owner; every entity instance
        /// returned by the lookup methods is created through it.
        /// </summary>
        private CadEntityFactory entityFactory;
        private CadDocument cadDocument;
        /// <summary>
        /// Static cache of the scanned registrations, shared by all repository instances; it stays
        /// null until EntityRegistrations is first read and is never rebuilt afterwards.
        /// </summary>
        private static List<CadEntityRegistrationAttribute> _EntityRegistrations = null;
        /// <summary>
        /// Backing delegates for EntityChanged and BerechnungsrelevanteDatenChanged; the add and
        /// remove accessors combine handlers into these fields.
        /// </summary>
        private EventHandler<EntityChangedEventArgs> entityChanged;
        private EventHandler<EntityChangedEventArgs> berechnungsrelevanteDatenChanged;

        /// <summary>
        /// CadDocument is assigned before the factory is created, so the factory's constructor can
        /// already reach the document through the repository passed to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntityRepository(CadDocument drawing)
        {
            CadDocument = drawing;
            EntityFactory = new CadEntityFactory(this);
        }


        /// <summary>
        /// The public setter lets the factory be replaced later; each lookup method reads this
        /// property at call time, so a replacement affects subsequent lookups.
        /// </summary>
        public CadEntityFactory EntityFactory
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return entityFactory; }
            [MethodImpl(MethodImplOptions.NoInlining)] set { entityFactory = value; }
        }

        /// <summary>
        /// Assigned only in the constructor; all document queries and interactive picks go through
        /// this object.
        /// </summary>
        public CadDocument CadDocument
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get { return cadDocument; }
            [MethodImpl(MethodImplOptions.NoInlining)] private set { cadDocument = value; }
        }

        /// <summary>
        /// Built lazily on first read. Only assemblies whose first AssemblyCompanyAttribute equals
        /// the expected company string are searched, and each class carrying the registration
        /// attribute contributes it. Because the result is cached for the whole process, assemblies
        /// loaded after the first read are not included.
        /// </summary>
        public IEnumerable<CadEntityRegistrationAttribute> EntityRegistrations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (CadEntityRepository._EntityRegistrations == null)
                {
                    // GetTypes runs only for assemblies that passed the company test. The
                    // attribute has AllowMultiple = false, so the array holds at most one item and
                    // the Length == 1 test simply drops classes that lack it.
                    CadEntityRepository._EntityRegistrations = (from item in AppDomain.CurrentDomain.GetAssemblies()
                        let companyAttribute =
                            (AssemblyCompanyAttribute[])
                                item.GetCustomAttributes(typeof (AssemblyCompanyAttribute), false)
                        let innerItem = companyAttribute != null && companyAttribute.Length > 0 &&
                                        companyAttribute[0].Company.Equals("Talrovel Systems GmbH")
                            ? item
                            : null
                        where innerItem != null
                        from type in item.GetTypes()
                        where type.IsClass
                        let attributes =
                            type.GetCustomAttributes(typeof (CadEntityRegistrationAttribute), false) as
                                CadEntityRegistrationAttribute[]
                        let entityRegistrationAttribute =
                            attributes != null && attributes.Length == 1 ? attributes[0] : null
                        where entityRegistrationAttribute != null
                        select entityRegistrationAttribute).ToList();
                }

                return CadEntityRepository._EntityRegistrations;
            }
        }

        /// <summary>
        /// Reads the document's current selection and returns one loaded entity per selected object
        /// the factory can map; objects with no mapped type, or whose new instance lacks
        /// ILoadableFromAutoCadEntity, are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntity> GetSelectedEntities()
        {
            var graphicObjects = CadDocument.GetSelectedEntities();

            // ToList makes each instance get created exactly once before loading; the deferred
            // query would otherwise create fresh, unloaded instances again when the returned
            // sequence is enumerated.
            var entities = (from extractedEntity in ExtractLoadableEntities(graphicObjects)
                             where extractedEntity.Item2 != null
                             select extractedEntity into extractedEntity
                             let entityRegistration = GetEntityRegistration(extractedEntity.Item2)
                             select new
                             {
                                 entityRegistration,
                                 cadObject = extractedEntity.Item1
                             }
                into item
                             let entity = EntityFactory.CreateNew(item.entityRegistration)
                             select new {cadObject = item.cadObject, entity}
                into obj
                             let entityData = obj.entity as ILoadableFromAutoCadEntity
                             let entity = obj.cadObject as Entity
                             select new {entityData, entity}
                into item
                             where item.entityData != null
                             select item).ToList();
            foreach (var entity in entities)
            {
                // The 'as Entity' cast above yields null for objects of other types, and that null
                // is passed to the load method unchanged.
                entity.entityData.LoadFromAutoCadEntity(entity.entity);
            }
            // Deferred projection over the already loaded list, so enumerating the result more
            // than once returns the same instances.
            return entities.Select(p => p.entityData as CadEntity);
        }

        /// <summary>
        /// Finds the registration whose type is TEntity, or whose class id or display name equals
        /// the type's simple name, then filters the general GetEntities result down to items
        /// mapping to that same registration. Because this is an iterator, First throws
        /// InvalidOperationException for an unregistered type only when enumeration starts, not at
        /// the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<TEntity> GetEntities<TEntity>(BoundingBox searchedBox = null,
            params string[] searchedLayers) where TEntity : CadEntity, new()
        {
            var searchedEntityClassName = typeof(TEntity).Name;
            var searchedEntityRegistration =
                (from item in this.EntityRegistrations
                where Equals(item.EntityType, typeof(TEntity))
                    || Equals(item.EntityClassId, searchedEntityClassName)
                    || Equals(item.LocalizedEntityTypeName, searchedEntityClassName)
                select item).First();
            {
                // Layer defaults and ordering by class id come from the non-generic overload, so
                // the yielded items keep that order.
                var oldentities = this.GetEntities(searchedBox, searchedLayers);
                foreach (var item in oldentities)
                {
                    Type type;
                    type = item.GetType();
                    // Items that do not also derive from CadGraphicObject are skipped, whatever
                    // registration their type has.
                    var cadObject = item as CadGraphicObject;
                    var entityRegistration = this.GetEntityRegistration(type);
                    if (cadObject == null)
                        continue;
                    if (!Equals(entityRegistration, searchedEntityRegistration))
                        continue;
                    yield return (TEntity)item;
                }
            }
        }

        /// <summary>
        /// Iterator: each handle string is wrapped in a CadHandle and loaded through LoadEntity
        /// only as the caller enumerates, and handles that produce no entity are skipped instead of
        /// being yielded as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntity> GetEntities(IEnumerable<string> handles, IProgressIndicator progressIndicator = null)
        {
            foreach (var handle in handles)
            {
                var entity = this.LoadEntity(new CadHandle(handle));
                if (entity != null)
                    yield return entity;
            }
        }
        /// <summary>
        /// With no layers given, searches the union of all registrations' default layers without
        /// duplicates, e.g. layers {A, B} and {B, C} give A, B, C. Objects are then mapped, created
        /// and loaded as in GetSelectedEntities and returned ordered by EntityClassID.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntity> GetEntities(BoundingBox searchedBox = null, params string[] searchedLayers)
        {
            string[] layersToLookFor = searchedLayers;
            if (searchedLayers == null || searchedLayers.Length == 0)
                layersToLookFor = (from defReg in EntityRegistrations
                                   where defReg.DefaultSearchLayers != null
                                   from l in defReg.DefaultSearchLayers
                                   select l).Distinct().ToArray();

            var entities2 = CadDocument.GetEntities(searchedBox, layersToLookFor);
            var entities = (from extractedEntity in this.ExtractLoadableEntities((IEnumerable<CadGraphicObject>)entities2)
                where extractedEntity.Item2 != null
                select extractedEntity
                into extractedEntity
                let entityRegistration = this.GetEntityRegistration(extractedEntity.Item2)
                select new
                {
                    entityRegistration,
                    cadObject = extractedEntity.Item1
                }
                into item
                let entity = this.EntityFactory.CreateNew(item.entityRegistration)
                select new
                {
                    cadObject = item.cadObject,
                    entity
                }
                into obj
                let entityData = obj.entity as ILoadableFromAutoCadEntity
                let entity = obj.cadObject as Entity
                select new
                {
                    entityData,
                    entity
                }
                into item
                where item.entityData != null
                select item).ToList();
            // Deferred query: it is evaluated once by the foreach and again by the sort, but both
            // passes read the same instances held in the entities list, and EntityClassID is
            // recomputed in each pass, so the sort key is taken after loading.
            var xEntities = from item in entities
                let entityClassId = ((CadEntity)item.entityData).EntityClassID()
                select new
                {
                    item = item.entityData,
                    entityClassId = entityClassId
                };
            foreach (var entity in xEntities)
            {
                // Finds the CAD object paired with this data object by calling Equals on the data
                // instances in the list.
                var entry = entities.First(r => Equals(r.entityData, entity.item));
                entity.item.LoadFromAutoCadEntity(entry.entity);
            }
            // OrderBy is stable, so entities sharing a class id keep the order in which the
            // document returned them.
            var sortedEntities = from item in xEntities
                      orderby item.entityClassId
                      select item.item as CadEntity;
            // The ordering runs again on every enumeration of the returned sequence.
            return sortedEntities;
        }

        /// <summary>
        /// Matches only on the exact registered type; returns null when no registration names
        /// TDataEntity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntityRegistrationAttribute GetEntityRegistration<TDataEntity>()
        {
            return this.EntityRegistrations.FirstOrDefault(item => Equals(item.EntityType, typeof(TDataEntity)));
        }

        /// <summary>
        /// Accepts either the class id or the localized display name; the first match in
        /// registration order wins, and null means no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntityRegistrationAttribute GetEntityRegistration(string entityClassId)
        {
            var entityClassId1 = entityClassId;
            return this.EntityRegistrations.Where(item => Equals(item.EntityClassId, entityClassId1) || Equals(item.LocalizedEntityTypeName, entityClassId1)).FirstOrDefault();
        }

        /// <summary>
        /// Unlike the singular overload, yields every registration whose EntityType is exactly
        /// TDataEntity, evaluated lazily.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntityRegistrationAttribute> GetEntityRegistrations<TDataEntity>()
        {
            return this.EntityRegistrations.Where(item => Equals(item.EntityType, typeof(TDataEntity)));
        }

        /// <summary>
        /// Repeats the assembly scan of EntityRegistrations without reading or filling the static
        /// cache, and hands each registration found to RegisterEntity. The scan is deferred and
        /// actually runs inside the foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterAllEntityClassesViaReflection()
        {
            var companyAssemblies = AppDomain.CurrentDomain.GetAssemblies().Select(item => new
            {
                item,
                companyAttribute = (Attribute[])item.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false)
            }).Where(item => item.companyAttribute != null && item.companyAttribute.Length > 0 && Equals(((AssemblyCompanyAttribute)item.companyAttribute[0]).Company, "Talrovel Systems GmbH")).Select(item => item.item);
            var registrations = from item in companyAssemblies
                      from type in item.GetTypes()
                      where type.IsClass
                      let attributes = type.GetCustomAttributes(typeof(CadEntityRegistrationAttribute), false)
                      let registrationAttribute = attributes as CadEntityRegistrationAttribute[]
                      where registrationAttribute != null && registrationAttribute.Length == 1
                      select registrationAttribute[0];
            foreach (var item in registrations)
            {
                // CadEntity is always the type argument; the concrete class travels as the first
                // parameter together with the id, display name and layers.
                RegisterEntity<CadEntity>(item.EntityType, item.EntityClassId, item.LocalizedEntityTypeName, item.DefaultSearchLayers);
            }
        }

        /// <summary>
        /// Chooses the type from the object's layer, not from the factory: each registration
        /// listing that layer in DefaultSearchLayers is a candidate, and the first whose class has
        /// a non-empty EntityClassId is created and loaded. Returns null for a null handle, a
        /// handle not found as an Entity, no candidate, or a type without
        /// ILoadableFromAutoCadEntity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntity GetEntity(CadHandle handle)
        {
            if (handle == null)
                return null;

            var graphicObject = CadDocument.Find<Entity>(handle);
            if (graphicObject == null)
                return null;
            CadGraphicObject graphicObject1 = graphicObject;
            // A registration whose DefaultSearchLayers is null makes this query throw; the
            // attribute constructor turns a null array into an empty one, but the property setter
            // does not.
            var matchingRegistrations = (from defReg in EntityRegistrations
                      from registeredLayer in defReg.DefaultSearchLayers
                      where Equals(registeredLayer, graphicObject1.Layer)
                      select defReg).ToList();
            if (matchingRegistrations.Count > 0)
            {
                // Rereads the attribute from each candidate's EntityType, which must be a class
                // carrying it, otherwise First throws. This query is deferred, so it runs inside
                // the First call below and stops at the first candidate that qualifies.
                var registrationInfos = from item in matchingRegistrations
                          let attributes = item.EntityType.GetCustomAttributes(typeof(CadEntityRegistrationAttribute), false)
                          let registrationAttributes = attributes as CadEntityRegistrationAttribute[]
                          let registrationAttributes0 = registrationAttributes.First()
                          select new
                          {
                              registrationAttributes,
                              registrationAttribute = registrationAttributes0
                          };
                var registrationAttributes1 = registrationInfos;
                // First throws InvalidOperationException when every candidate has an empty class
                // id. Example: a layer listed by two registrations, the first with an empty id,
                // leads to the second being created.
                var defReg2 = registrationAttributes1.First(defReg => !string.IsNullOrEmpty(defReg.registrationAttribute.EntityClassId));
                var newEntityData = EntityFactory.CreateNew(defReg2.registrationAttribute);
                ILoadableFromAutoCadEntity dataFromEntity = newEntityData as ILoadableFromAutoCadEntity;
                if (dataFromEntity == null)
                    return null;
                // graphicObject1 was found as an Entity, so this cast returns the same object.
                Entity entity = graphicObject1 as Entity;
                dataFromEntity.LoadFromAutoCadEntity(entity);
                return newEntityData;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null both when nothing loads for the handle and when the loaded entity is not a
        /// TEntityData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TEntityData GetEntity<TEntityData>(CadHandle handle) where TEntityData : CadEntity
        {
            var entity = GetEntity(handle);
            if (entity == null)
                return null;
            var item = entity as TEntityData;
            return item;
        }

        /// <summary>
        /// Runs an interactive crossing-box pick with two prompts, then maps, creates and loads the
        /// picked objects exactly as GetSelectedEntities does. Unlike StartSelectEntity, no
        /// cancellation exception is caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntity> StartSelectEntitiesByCrossingBox(string prompt1, string prompt2)
        {
            IEnumerable<CadGraphicObject> graphicObjects;
            CadDocument.StartSelectEntitiesByCrossingBox(prompt1, prompt2, out graphicObjects);
            var selectedEntities = (from extractedEntity in this.ExtractLoadableEntities(graphicObjects)
                      where extractedEntity.Item2 != null
                      select extractedEntity into extractedEntity
                      let entityRegistration = this.GetEntityRegistration(extractedEntity.Item2)
                      select new
                      {
                          entityRegistration,
                          cadObject = extractedEntity.Item1
                      }
                into item
                      let entity = this.EntityFactory.CreateNew(item.entityRegistration)
                      select new
                      {
                          cadObject = item.cadObject,
                          entity
                      }
                into obj
                      let entityData = obj.entity as ILoadableFromAutoCadEntity
                      let entity = obj.cadObject as Entity
                      select new
                      {
                          entityData,
                          entity
                      }
                into item
                      where item.entityData != null
                      select item).ToList();
            var entities = selectedEntities;
            foreach (var entity in entities)
                entity.entityData.LoadFromAutoCadEntity(entity.entity);
            // Lazy projection over the already loaded list, so every enumeration yields the same
            // instances.
            var result = entities.Select(p => p.entityData as CadEntity);
            return result;
        }

        /// <summary>
        /// Single-prompt interactive pick handled like GetSelectedEntities; the document call runs
        /// immediately, and ToList forces the mapping and creation before loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<CadEntity> StartSelectEntities(string prompt1)
        {
            var graphicObjects = CadDocument.StartSelectEntities(prompt1);
            var selectedEntities = (from extractedEntity in ExtractLoadableEntities(graphicObjects)
                      where extractedEntity.Item2 != null
                      select extractedEntity into extractedEntity
                      let entityRegistration = GetEntityRegistration(extractedEntity.Item2)
                      select new
                      {
                          entityRegistration,
                          cadObject = extractedEntity.Item1
                      }
                into item
                      let entity = EntityFactory.CreateNew(item.entityRegistration)
                      select new
                      {
                          cadObject = item.cadObject,
                          entity
                      }
                into obj
                      let entityData = obj.entity as ILoadableFromAutoCadEntity
                      let entity = obj.cadObject as Entity
                      select new
                      {
                          entityData,
                          entity
                      }
                into item
                      where item.entityData != null
                      select item).ToList();
            var entities = selectedEntities;
            foreach (var entity in entities)
                entity.entityData.LoadFromAutoCadEntity(entity.entity);
            return entities.Select(p => p.entityData as CadEntity);
        }

        /// <summary>
        /// Null when nothing is picked, when the pick is cancelled, or when the picked entity is of
        /// another type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TEntityData StartSelectEntity<TEntityData>(string prompt, params string[] allowedLayers) where TEntityData : CadEntity
        {
            var entity = StartSelectEntity(prompt, allowedLayers);
            if (entity == null)
                return null;
            return entity as TEntityData;
        }

        /// <summary>
        /// Uses the layer-restricted document call only when layers are supplied. The type comes
        /// from the factory, as in the bulk selection methods, not from layer matching.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntity StartSelectEntity(string prompt, params string[] allowedLayers)
        {
            try
            {
                var graphicObject = allowedLayers == null || allowedLayers.Length == 0
                    ? CadDocument.StartSelectEntity(prompt)
                    : CadDocument.StartSelectEntity(prompt, allowedLayers);
                if (graphicObject == null)
                    return null;
                var extractedEntity = ExtractLoadableEntity(graphicObject);
                // The factory returns null for objects it cannot map to a registered type, which
                // ends the pick with null.
                if (extractedEntity == null)
                    return null;
                var entityRegistration = GetEntityRegistration(extractedEntity.Item2);
                var newEntityData = EntityFactory.CreateNew(entityRegistration);
                var ilfae = newEntityData as ILoadableFromAutoCadEntity;
                if (ilfae == null)
                    return null;
                var cadObject =
                    extractedEntity.Item1;
                ilfae.LoadFromAutoCadEntity(cadObject as Entity);
                return newEntityData;
            }
            catch (AcadCommandCancelledException ace)
            {
                return null;
            }
        }

        public event EventHandler<EntityChangedEventArgs> EntityChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { entityChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { entityChanged -= value; }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null entity even when nobody is subscribed; handlers
        /// receive this repository as sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void OnEntityChanged(CadEntity entity)
        {
            if (entity == null)
                throw new ArgumentNullException("entity");
            if (entityChanged != null)
                entityChanged(this, new EntityChangedEventArgs(entity));
        }

        #region BerechnungsrelevanteDaten

        public event EventHandler<EntityChangedEventArgs> BerechnungsrelevanteDatenChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { berechnungsrelevanteDatenChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { berechnungsrelevanteDatenChanged -= value; }
        }

        /// <summary>
        /// Unlike OnEntityChanged, a null entity is not rejected and is passed on inside the event
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void OnBerechnungsrelevanteDatenChanged(CadEntity entity)
        {
            if (berechnungsrelevanteDatenChanged != null)
                berechnungsrelevanteDatenChanged(this, new EntityChangedEventArgs(entity));
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Delegates entirely to the factory; the tuple pairs the object with the registered type
        /// it maps to, or the result is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Tuple<CadGraphicObject, Type> ExtractLoadableEntity(CadGraphicObject cadObject)
        {
            return EntityFactory.GetAsLoadableEntity(cadObject);
        }

        /// <summary>
        /// Deferred: null inputs are skipped before the factory is called and null factory results
        /// are dropped, so callers receive only tuples, though they still test Item2 themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<Tuple<CadGraphicObject, Type>> ExtractLoadableEntities(IEnumerable<CadGraphicObject> cadObjects)
        {
            var extractedEntities = from cadObject in cadObjects
                     where cadObject != null
                     select ExtractLoadableEntity(cadObject) into item
                     where item != null
                     select item;
            return extractedEntities;
        }

        /// <summary>
        /// Returns exactly what LoadEntity returns for the same handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CadEntity FindEntity(CadHandle handle)
        {
            return LoadEntity(handle);
        }

        /// <summary>
        /// Layer-based lookup used by the handle-list overload. A VoidHandle returns null without a
        /// document query, and the object is found as any CadGraphicObject rather than only as an
        /// Entity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CadEntity LoadEntity(CadHandle handle)
        {
            if (handle is VoidHandle)
                return null;
            var graphicObject = CadDocument.Find<CadGraphicObject>(handle);
            if (graphicObject == null)
                return null;
            var matchingRegistrations = (from item in EntityRegistrations
                          from layer in item.DefaultSearchLayers
                          where Equals(layer, graphicObject.Layer)
                          select item).ToList();
            if (matchingRegistrations.Count <= 0)
                return null;
            // ToList rereads the attributes of all candidates at once, so a candidate lacking the
            // attribute throws here even when an earlier candidate would have been chosen;
            // GetEntity's deferred query stops earlier.
            var registrationInfos = (from item in matchingRegistrations
                                          let attributes =
                                              item.EntityType.GetCustomAttributes(typeof (CadEntityRegistrationAttribute),
                                                  false)
                                          let registrationAttributes = attributes as CadEntityRegistrationAttribute[]
                                          select new
                                          {
                                              registrationAttributes,
                                              registrationAttribute = registrationAttributes.First()
                                          }).ToList();
            // The first candidate with a non-empty class id wins; First throws
            // InvalidOperationException when none has one.
            var defReg2 =
                registrationInfos.First(
                    defReg =>
                        !string.IsNullOrEmpty(defReg.registrationAttribute.EntityClassId));
            var newEntityData = EntityFactory.CreateNew(defReg2.registrationAttribute);
            var dataFromEntity = newEntityData as ILoadableFromAutoCadEntity;
            if (dataFromEntity == null)
                return null;
            // The cast yields null when the found object is not an Entity, and that null is still
            // passed to the load method.
            var entity = graphicObject as Entity;
            dataFromEntity.LoadFromAutoCadEntity(entity);
            return newEntityData;
        }

        #endregion
    }

    /// <summary>
    /// AllowMultiple = false and Inherited = false: a class carries at most one registration, and a
    /// subclass must declare its own to be found by the scans.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class CadEntityRegistrationAttribute : XmlTypeAttribute
    {
        private Type entityType;
        private string localizedEntityTypeName;
        private Type editorType;
        private string[] defaultSearchLayers;

        /// <summary>
        /// A null layer array becomes an empty one so the layer queries can enumerate it.
        /// EntityType is not set here and stays null unless assigned separately, for example as a
        /// named attribute argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadEntityRegistrationAttribute(string entityClassId, string localizedEntityTypeName, params string[] defaultSearchLayers)
        {
            EntityClassId = entityClassId;
            LocalizedEntityTypeName = localizedEntityTypeName;
            DefaultSearchLayers = defaultSearchLayers != null ? defaultSearchLayers : new string[] { };
        }

        public Type EntityType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return entityType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { entityType = value; }
        }

        /// <summary>
        /// Stored in the inherited XmlTypeAttribute.TypeName, the property XmlSerializer reads from
        /// an XmlTypeAttribute, so the class id doubles as the XML type name of the decorated
        /// class.
        /// </summary>
        public string EntityClassId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return TypeName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { TypeName = value; }
        }

        public string LocalizedEntityTypeName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return localizedEntityTypeName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { localizedEntityTypeName = value; }
        }

        public Type EditorType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return editorType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { editorType = value; }
        }

        public string[] DefaultSearchLayers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return defaultSearchLayers; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { defaultSearchLayers = value; }
        }
    }
}
