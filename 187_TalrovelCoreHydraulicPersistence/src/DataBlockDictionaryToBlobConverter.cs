/*
 * Turns a data-block dictionary into a byte array through DataBlockStreamSerializer over an
 * in-memory stream, and reads such a byte array back into a dictionary. GetDictionary is the
 * inverse of GetBytes, and on a read failure it throws only InvalidDataBlockException.
 */
using Talrovel.Core.Hydraulic.Persistence.Exceptions;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Serializer;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public static class DataBlockDictionaryToBlobConverter
    {
        public static byte[] GetBytes(IDictionary<string, DataBlock> dataBlockDictionary)
        {
            var ms = new MemoryStream();
            new DataBlockStreamSerializer(ms).Serialize(dataBlockDictionary);
            // ToArray copies the whole stream content regardless of the current position after
            // writing.
            return ms.ToArray();
        }
    
        public static IDictionary<string, DataBlock> GetDictionary(byte[] bytes)
        { 
            var serializer = new DataBlockStreamSerializer(new MemoryStream(bytes));
            try
            {
                return serializer.Deserialize();
            }
            catch
            {
                // Any exception from deserialization is replaced by InvalidDataBlockException, so
                // callers deal with a single exception type for unreadable bytes.
                throw new InvalidDataBlockException();
            }
        }
    }
}
