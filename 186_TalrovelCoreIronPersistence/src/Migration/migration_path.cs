/*
 * Wraps an ordered sequence of migrations and reports the first step's source type and the last
 * step's target type. The comparer treats two paths as equal when these endpoints match, whatever
 * steps lie between them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.IronPersistence.Migration
{
    public class MigrationPath
    {
        /// <summary>
        /// Each read of these endpoints enumerates Migrations again, which runs a lazy sequence
        /// anew.
        /// </summary>
        public Type SourceType => Migrations.First().SourceType;
        public Type TargetType => Migrations.Last().TargetType;
        public IEnumerable<IDataBlockMigration> Migrations { get; }

        internal MigrationPath(IEnumerable<IDataBlockMigration> migrations)
        {
            Migrations = migrations;
        }
    }

    internal class MigrationPathComparer : IEqualityComparer<MigrationPath>
    {
        public bool Equals(MigrationPath x, MigrationPath y)
        {
            return (x.SourceType == y.SourceType) && (x.TargetType == y.TargetType);
        }

        public int GetHashCode(MigrationPath obj)
        {
            return obj.SourceType.GetHashCode() ^ obj.TargetType.GetHashCode();
        }
    }
}
