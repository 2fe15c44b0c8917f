/*
 * Reads or writes the JSON form of data blocks on a supplied stream, converting through
 * JsonHelper; reading takes the whole stream as one text before parsing.
 */
using System.Collections.Generic;
using System.IO;
using Talrovel.Core.IronPersistence.Data;

namespace Talrovel.Core.IronPersistence.Serializer
{
    public class DataBlockStreamSerializer : IDataBlockSerializer
    {
        private readonly Stream _stream;

        public DataBlockStreamSerializer(Stream stream)
        {
            _stream = stream;
        }

        public IDictionary<string, DataBlock> Deserialize()
        {
            string str;
            // Disposing the reader or the writer also closes the supplied stream, so neither the
            // stream nor this instance can serve a second call.
            using (var reader = new StreamReader(_stream))
            {
                str = reader.ReadToEnd();
            }
            return JsonHelper.DataBlocksFromJson(str);
        }

        public void Serialize(IDictionary<string, DataBlock> dataBlocks)
        {
            var str = JsonHelper.DataBlocksToJson(dataBlocks);
            using (var writer = new StreamWriter(_stream))
            {
                writer.Write(str);
                writer.Flush();
            }
        }
    }
}
