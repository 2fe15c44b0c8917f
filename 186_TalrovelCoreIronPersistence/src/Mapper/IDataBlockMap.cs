/*
 * Untyped contract for one mapping from a source type to a block type, so maps with different
 * generic arguments can be held in one list, each reporting its two types.
 */
using System;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public interface IDataBlockMap
    {
        Type SourceType { get; }
        Type DataBlockType { get; }

        void SetDataBlockFromSource(DataBlock dataBlock, object source, ITypeConverters typeConverters);
        void SetSourcePropertiesFromDataBlock(object source, DataBlock dataBlock, ITypeConverters typeConverters);
    }
}
