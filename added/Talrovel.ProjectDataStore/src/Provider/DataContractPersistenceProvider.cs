using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Talrovel.ProjectDataStore.Provider
{
    /// <summary>
    /// Keeps the single record of type T as an XML file (DataContractSerializer) at a path relative
    /// to the store's folder; a missing file gives no record.
    /// </summary>
    public class DataContractPersistenceProvider<T> : IPersistenceProvider
    {
        private readonly string _relativePath;

        public DataContractPersistenceProvider(string relativePath)
        {
            _relativePath = relativePath;
        }

        public IReadOnlyDictionary<string, object> ReadData(string directory)
        {
            var fileName = Path.Combine(directory, _relativePath);
            if (!File.Exists(fileName))
                return new Dictionary<string, object>();
            using (var stream = File.OpenRead(fileName))
                return new Dictionary<string, object> { { string.Empty, new DataContractSerializer(typeof(T)).ReadObject(stream) } };
        }

        public void WriteData(string directory, object obj, string key)
        {
            var fileName = Path.Combine(directory, _relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (var stream = File.Create(fileName))
                new DataContractSerializer(typeof(T)).WriteObject(stream, obj);
        }
    }
}
