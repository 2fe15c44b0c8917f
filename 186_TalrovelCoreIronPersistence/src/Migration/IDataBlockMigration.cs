/*
 * Turns a block of one type into a block of another and reports both types.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.IronPersistence.Migration
{
    public interface IDataBlockMigration
    {
        DataBlock Migrate(DataBlock source);

        Type SourceType { get; }
        Type TargetType { get; }
    }
}
