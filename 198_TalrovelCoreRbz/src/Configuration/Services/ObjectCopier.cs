/*
 * Deep-copies an object by XML-serializing it into a memory stream and deserializing it back; null
 * input yields default(T).
 */
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.Core.Rbz.Configuration.Services
{
    static class ObjectCopier
    {
        public static T Clone<T>(T source)
        {
            if (source == null)
                return default(T);

            using (MemoryStream ms = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(ms, source);

                // Rewinds the stream, because Deserialize would otherwise start reading at its
                // end.
                ms.Seek(0, SeekOrigin.Begin);

                return (T)serializer.Deserialize(ms);
            }
        }
    }
}
