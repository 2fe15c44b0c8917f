using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Talrovel.Common.Utilities.Collections
{
    /// <summary>
    /// A cache of (key, value) pairs that is kept in a file. The values are stored in their
    /// serializable form (TSerializable), which the derived class converts from and to. The file holds
    /// the version it was written with; a file of another version, or one that can't be read, is
    /// ignored and the cache starts empty.
    /// </summary>
    public abstract class PersistableCache<TKey, TValue, TSerializable>
    {
        private readonly string _filePath;
        private readonly string _version;
        private readonly Dictionary<TKey, TValue> _dictionary = new Dictionary<TKey, TValue>();

        protected PersistableCache(string filePath, string version)
        {
            _filePath = filePath;
            _version = version;
            Load();
        }

        protected abstract TSerializable ValueToSerializableObject(TValue value);

        protected abstract TValue ValueFromSerializableObject(TSerializable serializableObject);

        /// <summary>
        /// Gets the value of the key; a key that isn't cached yet gets the computed value, which is
        /// added and written to the file.
        /// </summary>
        public TValue GetValue(TKey key, Func<TValue> computeValue)
        {
            lock (_dictionary)
            {
                if (_dictionary.TryGetValue(key, out var value))
                    return value;
                value = computeValue();
                _dictionary.Add(key, value);
                Save();
                return value;
            }
        }

        public void Save()
        {
            lock (_dictionary)
            {
                var file = new CacheFile
                {
                    Version = _version,
                    Entries = _dictionary.Select(e => new CacheEntry { Key = e.Key, Value = ValueToSerializableObject(e.Value) }).ToList()
                };
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_filePath)));
                File.WriteAllText(_filePath, JsonConvert.SerializeObject(file));
            }
        }

        private void Load()
        {
            if (!File.Exists(_filePath))
                return;
            CacheFile file;
            try
            {
                file = JsonConvert.DeserializeObject<CacheFile>(File.ReadAllText(_filePath));
            }
            catch (JsonException)
            {
                return;
            }
            if (file?.Entries == null || file.Version != _version)
                return;
            foreach (var entry in file.Entries)
                _dictionary[entry.Key] = ValueFromSerializableObject(entry.Value);
        }

        private class CacheFile
        {
            public string Version { get; set; }
            public List<CacheEntry> Entries { get; set; }
        }

        private class CacheEntry
        {
            public TKey Key { get; set; }
            public TSerializable Value { get; set; }
        }
    }
}
