/*
 * Keeps the registered maps between object types and data block types and runs them in both
 * directions. CreateMap registers the data block type, stores the map and records a factory for
 * the source type under the data block's definition name, so a map must exist before blocks of
 * that type can become objects. Reading a block picks a map, migrates the block to that map's data
 * block type through Migrations, then lets the map set the object's properties using Converters.
 * Writing requires exactly one map for the exact type pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;
using Talrovel.Core.IronPersistence.Migration;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public class IronMapper : IIronMapper
    {
        private readonly IList<IDataBlockMap> _mappings = new List<IDataBlockMap>();
        private readonly IDictionary<string, Func<object>> _targetObjectFactoryDictionary = new Dictionary<string, Func<object>>();

        /// <summary>
        /// Returns a new list on each call, so callers can't change the registered maps through it.
        /// </summary>
        public IReadOnlyList<IDataBlockMap> DataBlockMaps => _mappings.ToList();
        public DataBlockMigrationRegistry Migrations { get; } = new DataBlockMigrationRegistry();
        public ITypeConverters Converters { get; } = new TypeConverters();

        public void AssignDataBlockToObject(DataBlock dataBlock, object target)
        {
            IronPersistenceExceptionHandler.Execute(() =>
            {
                // A map matching both types wins. Otherwise the first map for the object's type is
                // used and the block is migrated to that map's type: a version 1 block read into
                // an object mapped only to the version 2 block goes through the registered
                // migrations to version 2.
                var map = _mappings.FirstOrDefault(m => m.SourceType == target.GetType() && m.DataBlockType == dataBlock.GetType());
                if (map == null)
                {
                    map = _mappings.FirstOrDefault(m => m.SourceType == target.GetType());
                }

                if (map == null)
                {
                    throw new IronPersistenceMappingException($"Es konnte kein Mapping gefunden werden, das den Typ '{target.GetType().Name}' mappt.", 0);
                }

                var migratedDataBlock = Migrations.Migrate(map.DataBlockType, dataBlock);

                map.SetSourcePropertiesFromDataBlock(target, migratedDataBlock, Converters);
            });
        }

        public DataBlockMap<TSource, TTarget> CreateMap<TSource, TTarget>()
            where TSource : new() 
            where TTarget : DataBlock, new()
        {
            DataBlockRegistry.RegisterDataBlock(typeof(TTarget));

            var result = new DataBlockMap<TSource, TTarget>();
            _mappings.Add(result);

            DataBlockDefinitionAttribute definition = DataBlockRegistry.GetDataBlockDefinition(typeof(TTarget));
            // A later CreateMap for a data block with the same definition name replaces this
            // factory, so GetObjectFromDataBlock(DataBlock) then builds the later source type.
            _targetObjectFactoryDictionary[definition.Name] = () => new TSource();

            return result;
        }

        public void AssignObjectToDataBlock(object obj, DataBlock dataBlock)
        {
            Type dataBlockType = dataBlock.GetType();
            Type objType = obj.GetType();
            // Unlike reading, writing matches the runtime types exactly, with no fallback and no
            // migration; more than one map for the same pair is rejected as well.
            IDataBlockMap[] mapping = _mappings.Where(m => m.SourceType == objType && m.DataBlockType == dataBlockType).ToArray();
            var mappingCount = mapping.Count();
            if(mappingCount > 1)
            {
                throw new IronPersistenceMappingException($"Es wurden {mappingCount} Mappings gefunden, die den Typ '{objType.Name}' auf den Typ '{dataBlockType.Name}' mappen.", mappingCount);
            }

            if(mappingCount == 0)
            {
                throw new IronPersistenceMappingException($"Es konnte kein Mapping gefunden werden, das den Typ '{objType.Name}' auf den Typ '{dataBlockType.Name}' mappt.", mappingCount);
            }

            mapping[0].SetDataBlockFromSource(dataBlock, obj, Converters);
        }

        public TTarget GetObjectFromDataBlock<TTarget>(DataBlock dataBlock)
            where TTarget : new()
        {
            var result = new TTarget();
            AssignDataBlockToObject(dataBlock, result);
            return result;
        }

        public object GetObjectFromDataBlock(DataBlock dataBlock)
        {
            Func<object> factory;
            if (!_targetObjectFactoryDictionary.TryGetValue(dataBlock.Definition.Name, out factory))
            {
                // An unknown definition name yields null rather than an exception.
                return null;
            }

            var result = factory();
            AssignDataBlockToObject(dataBlock, result);
            return result;
        }
    }
}
