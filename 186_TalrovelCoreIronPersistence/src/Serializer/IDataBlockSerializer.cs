/*
 * Reads and writes a whole set of data blocks keyed by string.
 */
using System.Collections.Generic;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public interface IDataBlockSerializer
    {
        IDictionary<string, Data.DataBlock> Deserialize();
        void Serialize(IDictionary<string, Data.DataBlock> dataBlocks);
    }
}
