using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.ProjectDataStore
{
    /// <summary>
    /// The project data store: records by type and key in memory. Load and Save go through the
    /// persistence provider registered for each type (RegisterPersistenceProvider, shared by all
    /// stores); records of a type without a provider are kept in memory only.
    /// </summary>
    public class ProjectDataStore : IProjectDataStore, IProjectDataStorePersistence
    {
        private static readonly Dictionary<Type, IPersistenceProvider> PersistenceProviders = new Dictionary<Type, IPersistenceProvider>();

        private readonly Dictionary<Tuple<Type, string>, object> _items = new Dictionary<Tuple<Type, string>, object>();

        /// <summary>Sets the provider that loads and saves the records of type T; a later one replaces an earlier.</summary>
        public static void RegisterPersistenceProvider<T>(IPersistenceProvider persistenceProvider)
        {
            lock (PersistenceProviders)
                PersistenceProviders[typeof(T)] = persistenceProvider;
        }

        public T GetOrCreateItem<T>(string key = null) where T : new()
        {
            lock (_items)
            {
                if (!_items.TryGetValue(Key<T>(key), out var item))
                {
                    item = new T();
                    _items[Key<T>(key)] = item;
                }

                return (T)item;
            }
        }

        public T GetItem<T>(string key = null)
        {
            lock (_items)
            {
                if (!_items.TryGetValue(Key<T>(key), out var item))
                    throw new KeyNotFoundException($"The project data store holds no {typeof(T)} under the key '{key}'.");
                return (T)item;
            }
        }

        public void SetItem<T>(T item, string key = null)
        {
            lock (_items)
                _items[Key<T>(key)] = item;
        }

        public bool Contains<T>(string key = null)
        {
            lock (_items)
                return _items.ContainsKey(Key<T>(key));
        }

        /// <summary>Replaces all records by those the registered providers read from the folder.</summary>
        public void Load(string directory)
        {
            var providers = Providers();
            lock (_items)
            {
                _items.Clear();
                foreach (var provider in providers)
                {
                    foreach (var record in provider.Value.ReadData(directory))
                        _items[Tuple.Create(provider.Key, record.Key ?? string.Empty)] = record.Value;
                }
            }
        }

        /// <summary>Writes every record whose type has a registered provider into the folder.</summary>
        public void Save(string directory)
        {
            var providers = Providers();
            List<KeyValuePair<Tuple<Type, string>, object>> items;
            lock (_items)
                items = _items.ToList();
            foreach (var item in items)
            {
                if (providers.TryGetValue(item.Key.Item1, out var provider))
                    provider.WriteData(directory, item.Value, item.Key.Item2);
            }
        }

        private static Tuple<Type, string> Key<T>(string key) => Tuple.Create(typeof(T), key ?? string.Empty);

        private static Dictionary<Type, IPersistenceProvider> Providers()
        {
            lock (PersistenceProviders)
                return new Dictionary<Type, IPersistenceProvider>(PersistenceProviders);
        }
    }
}
