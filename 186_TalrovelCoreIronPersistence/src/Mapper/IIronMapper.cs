/*
 * Contract for a mapper that owns the migration registry, the type converters and the data block
 * maps, and moves data between objects and blocks in both directions.
 */
using System.Collections.Generic;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Migration;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public interface IIronMapper
    {
        DataBlockMigrationRegistry Migrations { get; }
        ITypeConverters Converters { get; }
        IReadOnlyList<IDataBlockMap> DataBlockMaps { get; }

        void AssignDataBlockToObject(DataBlock dataBlock, object target);

        /// <summary>
        /// Both type arguments need parameterless constructors, and the block type must derive from
        /// DataBlock.
        /// </summary>
        DataBlockMap<TSource, TTarget> CreateMap<TSource, TTarget>()
            where TSource : new()
            where TTarget : DataBlock, new();

        void AssignObjectToDataBlock(object obj, DataBlock dataBlock);

        TTarget GetObjectFromDataBlock<TTarget>(DataBlock dataBlock) where TTarget : new();
        object GetObjectFromDataBlock(DataBlock dataBlock);
    }
}
