/*
 * Reads and writes the JSON form of data blocks in a named file by opening a file stream and
 * handing it to DataBlockStreamSerializer.
 */
using System.Collections.Generic;
using System.IO;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public class DataBlockJsonFileSerializer : IDataBlockSerializer
    {
        private readonly string _filename;

        public DataBlockJsonFileSerializer(string filename)
        {
            _filename = filename;
        }

        public IDictionary<string, DataBlock> Deserialize()
        {
            // Reading needs an existing file and lets other handles keep reading and writing it
            // while it is open.
            using (var stream = new FileStream(_filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var streamSerializer = new DataBlockStreamSerializer(stream);
                return streamSerializer.Deserialize();
            }
        }

        public void Serialize(IDictionary<string, DataBlock> dataBlocks)
        {
            // FileMode.Create creates the file, or cuts an existing file to zero length, before
            // writing.
            using (var stream = new FileStream(_filename, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                var streamSerializer = new DataBlockStreamSerializer(stream);
                streamSerializer.Serialize(dataBlocks);
            }
        }
    }
}
