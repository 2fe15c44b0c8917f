using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Talrovel.ProjectDataStore.Provider
{
    /// <summary>
    /// Keeps the single record of type T as an XML file (XmlSerializer) at a path relative to the
    /// store's folder; a missing file gives no record.
    /// </summary>
    public class XmlSerializerPersistenceProvider<T> : IPersistenceProvider
    {
        private readonly string _relativePath;

        public XmlSerializerPersistenceProvider(string relativePath)
        {
            _relativePath = relativePath;
        }

        public IReadOnlyDictionary<string, object> ReadData(string directory)
        {
            var fileName = Path.Combine(directory, _relativePath);
            if (!File.Exists(fileName))
                return new Dictionary<string, object>();
            using (var stream = File.OpenRead(fileName))
                return new Dictionary<string, object> { { string.Empty, new XmlSerializer(typeof(T)).Deserialize(stream) } };
        }

        public void WriteData(string directory, object obj, string key)
        {
            var fileName = Path.Combine(directory, _relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (var stream = File.Create(fileName))
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
        }
    }
}
