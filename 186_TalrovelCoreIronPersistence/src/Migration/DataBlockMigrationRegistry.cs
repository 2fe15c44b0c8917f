/*
 * Holds migrations between data block types and chains them to bring a block up to a wanted type.
 * The registered migrations become edges of a graph whose vertices are assembly-qualified type
 * names, and the route with the fewest steps is found there. Each step of that route is matched
 * back to a registered migration and applied in order, each output feeding the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Migration
{
    public class DataBlockMigrationRegistry
    {
        private readonly List<IDataBlockMigration> _dataBlockMigrations = new List<IDataBlockMigration>();
        public IEnumerable<IDataBlockMigration> DataBlockMigrations => _dataBlockMigrations;

        public void RegisterMigration(IDataBlockMigration dataBlockMigration)
        {
            _dataBlockMigrations.Add(dataBlockMigration);
        }

        public DataBlock Migrate(Type targetType, DataBlock dataBlock)
        {
            if (dataBlock == null)
            {
                return null;
            }

            if(targetType == dataBlock.GetType())
            {
                return dataBlock;  //No migration required.
            }

            // No route means an exception: a V1 block requested as V3 with only V2 to V3
            // registered throws here.
            var path = TryFindShortestPath(dataBlock.GetType(), targetType);
            if (path == null)
            {
                throw new IronPersistenceMigrationException($"Keine Migration für den Typ '{dataBlock.GetType().Name}' auf den Typ '{targetType?.Name}' gefunden.");
            }

            return ApplyMigrations(dataBlock, path);
        }

        private static DataBlock ApplyMigrations(DataBlock dataBlock, MigrationPath migrationPath)
        {
            foreach (var dataBlockMigration in migrationPath.Migrations)
            {
                dataBlock = dataBlockMigration.Migrate(dataBlock);
            }
            return dataBlock;
        }

        private MigrationPath TryFindShortestPath(Type sourceType, Type targetType)
        {
            var graph = new Graph<string>(DataBlockMigrations.Select(m => Tuple.Create(m.SourceType.AssemblyQualifiedName, m.TargetType.AssemblyQualifiedName)));
            var path = graph.TryFindShortestPath(sourceType.AssemblyQualifiedName, targetType.AssemblyQualifiedName);
            if(path == null)
            {
                return null;
            }

            IEnumerable<string> vertices = path.Vertices;
            // Pairs each vertex with its successor, so A, B, C gives the steps A to B and B to C;
            // Zip is lazy, so these lookups run while ApplyMigrations iterates.
            return new MigrationPath(vertices.Zip(vertices.Skip(1), FindMigration));
        }

        private IDataBlockMigration FindMigration(string t1, string t2)
        {
            // Where several migrations join the same two types, the first one registered is used.
            return _dataBlockMigrations.FirstOrDefault(m => m.SourceType.AssemblyQualifiedName == t1 && m.TargetType.AssemblyQualifiedName == t2);
        }
    }
}
