/*
 * Builds domain entities from the objects of one CAD drawing and keeps a process-wide list of
 * entity registrations found by reflection. Each query builds a filter from the drawing and runs
 * it on Drawing.CadObjects. The found objects are then deserialized, or handed to EntityFactory,
 * and each resulting entity gets the source object's handle and this repository's drawing.
 * Registrations are collected once into a static list shared by all repositories. The generic
 * query and GetEntityRegistrations read that list. The repository also raises change events for
 * entities.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Services;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel
{
	public class CadEntityRepository : ICadEntityRepository
	{
		/// <summary>
		/// Filled once by RegisterAllEntityClassesViaReflection and appended to by
		/// RegisterEntitiesFromAssembly; shared by every repository instance.
		/// </summary>
		private static List<CadEntityRegistrationAttribute> _entityRegistrations;

		public CadEntityFactory EntityFactory { get; set; }

		public IDrawing Drawing { get; }

		public static IEnumerable<CadEntityRegistrationAttribute> EntityRegistrations => _entityRegistrations;

		/// <summary>
		/// Lazy: handles are resolved one at a time during enumeration, and handles that resolve to
		/// no entity are skipped rather than yielded as null.
		/// </summary>
		public IEnumerable<CadEntity> GetEntitiesFromHandles(IEnumerable<string> handles)
		{
			foreach (var handle in handles)
			{
				var entity = GetEntity(handle);
				if (entity != null)
				{
					yield return entity;
				}
			}
		}

		/// <summary>
		/// Not reachable from outside the class, so instances come from Create. The factory is
		/// given a back-reference to this repository before registration runs.
		/// </summary>
		CadEntityRepository(IDrawing drawing, bool autoRegisterEntities = true)
		{
			Drawing = drawing;
			EntityFactory = new RohrnetzEntityFactory {EntityRepository = this};

			if (autoRegisterEntities)
			{
				RegisterAllEntityClassesViaReflection();
			}
		}

		public static CadEntityRepository Create(IDrawing drawing)
		{
			return new CadEntityRepository(drawing);
		}

		/// <summary>
		/// An iterator, so the filter is built and queried only when enumeration starts, and each
		/// query re-runs against the current drawing. With no layers passed, the registration's
		/// DefaultSearchLayers are used when present.
		/// </summary>
		public IEnumerable<TEntity> GetEntities<TEntity>(BoundingBox searchedBox = null, params string[] searchedLayers)
			where TEntity : CadEntity, new()
		{
			var searchedEntityRegistration = GetEntityRegistration<TEntity>();
			var searchedEntityClassName = typeof(TEntity).FullName;

			if (searchedLayers.Length == 0 && searchedEntityRegistration.DefaultSearchLayers != null)
				searchedLayers = searchedEntityRegistration.DefaultSearchLayers;

			var filter = Drawing.CreateFilter(searchedLayers);
			if (searchedBox != null)
				filter.AddSearchBoundingBox(searchedBox);

			//Sonderfall RohrsegmentEntity:
			IEnumerable<CadGraphicObject> foundObjects;

			if (typeof(TEntity).Name == "RohrsegmentEntity")
			{
				// This type is matched by object type (lines) instead of by XData. The fixed
				// segment layers are added only when the layer list is still empty after defaults
				// were applied.
				filter.AddObjectTypeFilter<CadLine>();
				if (!searchedLayers.Any())
				foreach (var rohrsegmentLayer in CadEntityFactory.LinienSindRohrsegmenteLayers)
				{
					filter.AddLayerFilter(rohrsegmentLayer);
				}

				foundObjects = Drawing.CadObjects.GetCadObjects(filter);
			}
			else
			{
				// Objects are matched by the registration's class id in XData. Unless TEntity is
				// exactly CadEntity, the factory must also confirm it can create this class id
				// from the object.
				filter.AddXDataTypeFilter(searchedEntityRegistration.EntityClassId);

				foundObjects = Drawing.CadObjects.GetCadObjects(filter)
					.Where(cadObject =>
						searchedEntityClassName == typeof(CadEntity).FullName ||
						EntityFactory.CanCreateEntity(searchedEntityRegistration.EntityClassId, cadObject));
			}

			foreach (var cadObject in foundObjects)
			{
				TEntity entity;
				// Deserialization runs inside this section, and the section is disposed before the
				// handle and drawing are assigned.
				using (new IgnoreCadDocumentModificationsSection(Drawing, false))
				{
					entity = CadEntity.Deserialize<TEntity>(cadObject, Drawing);
				}

				entity._Handle = cadObject.Handle;
				entity.Drawing = Drawing;
				yield return entity;
			}
		}

		public IEnumerable<CadEntity> GetEntities(IEnumerable<string> handles)
		{
			var entities = new List<CadEntity>();
			foreach (var handle in handles)
			{
				entities.Add(GetEntity(handle));
			}

			return entities;
		}

		/// <summary>
		/// Untyped lazy query: each found object is asked for its entity type. Objects without a
		/// type, and objects whose deserialization throws, are silently left out.
		/// </summary>
		public IEnumerable<CadEntity> GetEntities(BoundingBox searchedBox = null, params string[] searchedLayers)
		{
			var filter = Drawing.CreateFilter(searchedLayers);
			if (searchedBox != null)
				filter.AddSearchBoundingBox(searchedBox);

			var cadObjects = Drawing.CadObjects.GetCadObjects(filter)
				.Select(cadObject => new
				{
					cadObject,
					entityType = EntityFactory.GetEntityType(cadObject)
				})
				.Where(c => c.entityType != null)
				.Select(c => new {c.cadObject, c.entityType});

			foreach (var co in cadObjects)
			{
				CadEntity entity;
				using (new IgnoreCadDocumentModificationsSection(Drawing, true))
				{
					try
					{
						entity = CadEntity.Deserialize(co.entityType, co.cadObject, Drawing);
					}
					catch
					{
						entity = null;
					}
				}

				if (entity == null)
					continue;

				entity._Handle = co.cadObject.Handle;
				entity.Drawing = Drawing;
				yield return entity;
			}
		}

		/// <summary>
		/// Eager variant of the untyped query. Objects whose deserialization throws are returned in
		/// the second list. Objects with no entity type appear in neither list. Example: three
		/// objects, one untyped and one throwing, give one entity and one failure.
		/// </summary>
		public (IEnumerable<CadEntity>, IEnumerable<CadGraphicObject>) TryGetEntities(
			BoundingBox searchedBox = null, params string[] searchedLayers)
		{
			var filter = Drawing.CreateFilter(searchedLayers);
			if (searchedBox != null)
				filter.AddSearchBoundingBox(searchedBox);

			var cadObjects = Drawing.CadObjects.GetCadObjects(filter)
				.Select(cadObject => new
				{
					cadObject,
					entityType = EntityFactory.GetEntityType(cadObject)
				})
				.Where(c => c.entityType != null)
				.Select(c => new { c.cadObject, c.entityType });
			var entities = new List<CadEntity>();
			var fails = new List<CadGraphicObject>();
			foreach (var co in cadObjects)
			{
				CadEntity entity;
				using (new IgnoreCadDocumentModificationsSection(Drawing, true))
				{
					try
					{
						entity = CadEntity.Deserialize(co.entityType, co.cadObject, Drawing);
					}
					catch
					{
						fails.Add(co.cadObject);
						entity = null;
					}
				}

				if (entity == null)
					continue;

				entity._Handle = co.cadObject.Handle;
				entity.Drawing = Drawing;
				entities.Add(entity);
			}

			return (entities, fails);
		}

		public CadEntityRegistrationAttribute GetEntityRegistration<TDataEntity>()
		{
			// Returns null when the type has no registration; matching is by exact type, not by
			// subtype.
			return EntityRegistrations.Where(item => item.EntityType == typeof(TDataEntity)).FirstOrDefault();
		}

		public CadEntityRegistrationAttribute GetEntityRegistration(Type entityType)
		{
			return EntityRegistrations.Where(item => item.EntityType == entityType).FirstOrDefault();
		}

		public CadEntityRegistrationAttribute GetEntityRegistration(string entityClassId)
		{
			return EntityRegistrations.Where(item => item.EntityClassId == entityClassId).FirstOrDefault();
		}

		public IEnumerable<CadEntityRegistrationAttribute> GetEntityRegistrations<TDataEntity>()
		{
			// Includes registrations of TDataEntity and of every concrete subtype, so asking for a
			// base class returns all of its registered derived entities.
			return EntityRegistrations.Select(type => new {type, type.EntityType})
				.Where(c => typeof(TDataEntity).IsAssignableFrom(c.EntityType) && !c.EntityType.IsAbstract).Select(c => c.type);
		}

		/// <summary>
		/// Scans only assemblies already loaded whose company attribute contains "Talrovel".
		/// Assemblies loaded later are not covered unless RegisterEntitiesFromAssembly is called
		/// for them.
		/// </summary>
		public void RegisterAllEntityClassesViaReflection()
		{
			// Only the first call per process scans; later repositories reuse the list even if
			// more assemblies have loaded since.
			if (_entityRegistrations != null)
				return;

			_entityRegistrations = new List<CadEntityRegistrationAttribute>();
			var talrovelAssemblies = AppDomain.CurrentDomain.GetAssemblies()
				.Select(item => new {item, attrib = item.GetCustomAttributes(false).OfType<AssemblyCompanyAttribute>().FirstOrDefault()})
				.Where(c => c.attrib != null && c.attrib.Company.Contains("Talrovel")).Select(c => c.item);
			foreach (var assembly in talrovelAssemblies.ToArray())
			{
				RegisterEntitiesFromAssembly(assembly);
			}
		}

		public static void RegisterEntitiesFromAssembly(Assembly assembly)
		{
			try
			{
				foreach (var type in ((IEnumerable<Type>) assembly.GetTypes()).Where(
					type => typeof(CadEntity).IsAssignableFrom(type) && !type.IsAbstract).ToArray())
				{
					// Inherited attributes count, and EntityType is set to the concrete type.
					// Example: if abstract A carries the attribute and B derives from A, the
					// registration is stored with EntityType B.
					foreach (var attribute in type.GetCustomAttributes(typeof(CadEntityRegistrationAttribute), true)
						.Cast<CadEntityRegistrationAttribute>())
					{
						attribute.EntityType = type;
						_entityRegistrations.Add(attribute);
					}
				}
			}
			catch (ReflectionTypeLoadException)
			{
				throw;
			}
		}

		public CadEntity GetEntity(CadHandle handle)
		{
			// Returns null when the handle is unknown; otherwise the factory decides which entity
			// type to build.
			var cadObject = Drawing.CadObjects.TryGetCadObject(handle);
			if (cadObject == null)
				return null;

			var entity = EntityFactory.CreateEntity(cadObject);
			return entity;
		}


		public TEntityData GetEntity<TEntityData>(CadHandle handle) where TEntityData : CadEntity
		{
			var entity = GetEntity(handle);
			// Null both when nothing is found and when the entity is of another type.
			return entity as TEntityData;
		}

		public event EventHandler<EntityChangedEventArgs> EntityChanged;

		public virtual void OnEntityChanged(CadEntity entity)
		{
			EntityChanged?.Invoke(this, new EntityChangedEventArgs(entity));
		}

		public event EventHandler<EntityChangedEventArgs> BerechnungsrelevanteDatenChanged;

		public virtual void OnBerechnungsrelevanteDatenChanged(CadEntity entity)
		{
			// Only this event honours Drawing.BlockModifyEvents; EntityChanged is raised
			// regardless.
			if (Drawing.BlockModifyEvents)
				return;
			BerechnungsrelevanteDatenChanged?.Invoke(this, new EntityChangedEventArgs(entity));
		}
	}
}
