/*
 * Keeps objects in one XML file of Entry elements, each tagged with a key and a serializer format.
 * OpenRepository loads the elements into _entries. GetObject deserializes an entry on demand,
 * falls back to a copy from ParentRepository or a new instance, and caches the result in
 * ObjectDictionary. Cached objects reach the file only through SaveRepository or SaveRepositoryAs,
 * while SaveObject writes its entry and the whole file at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using System.Xml.Serialization;
using Talrovel.Common.Services.Contracts.Persistence;

namespace Talrovel.Common.Services.Persistence
{
    /// <summary>
    /// Ein Repository, das aus einer XML-Datei besteht. Jedes Objekt steht darin als Eintrag unter seinem Schlüssel:
    /// GetObject/SetObject und SaveObject/LoadObject im normalen Format (DataContractSerializer), die Xml-Varianten mit
    /// dem XmlSerializer. Ein Dateiname mit Pfad steht für eine eigene Datei. Fehlt ein Eintrag, wird im ParentRepository
    /// nach dem Default gesucht.
    /// </summary>
    public class ObjectRepository : IObjectRepository
    {
        /// <summary>
        /// These format tags are stored in each entry's Format attribute and prefixed to _entries
        /// keys, so an entry saved in one format is invisible to reads in the other.
        /// </summary>
        private const string DataContractFormat = "DataContract";
        private const string XmlFormat = "Xml";

        /// <summary>
        /// Holds every Entry element read from or destined for the file, keyed by EntryKey;
        /// WriteEntries writes exactly these values, so whatever sits here at a write is what the
        /// file gets.
        /// </summary>
        private readonly Dictionary<string, XElement> _entries = new Dictionary<string, XElement>();

        public ObjectRepository(string fileName)
        {
            FilePath = Path.GetDirectoryName(fileName);
            FileName = Path.GetFileName(fileName);
            OpenRepository();
        }

        public virtual string DefaultFileExtension => ".storage";

        public string FileName { get; private set; }

        public string FilePath { get; set; }

        public Dictionary<string, object> ObjectDictionary { get; set; } = new Dictionary<string, object>();

        public IObjectRepository ParentRepository { get; set; }

        private string FullFileName => Path.Combine(FilePath ?? string.Empty, FileName);

        public void Close()
        {
            _entries.Clear();
            ObjectDictionary.Clear();
        }

        public T GetObject<T>(string key = "", bool createIfNotExists = true) where T : class, new()
        {
            var objectKey = GetObjectKey(typeof(T), key);
            if (ObjectDictionary.TryGetValue(objectKey, out var value) && value is T)
                return (T)value;

            // Only the DataContract format is consulted here, so entries written by
            // SaveObjectUsingXmlSerialization are not returned by GetObject.
            var result = ReadEntry<T>(DataContractFormat, objectKey, null);
            if (result == null && ParentRepository != null)
            {
                // Der Default wird kopiert, damit Änderungen nur in diesem Repository landen.
                var defaultValue = ParentRepository.GetObject<T>(key, false);
                // The parent is asked with createIfNotExists false, so a missing default stays
                // null and creating a new T remains this repository's decision.
                if (defaultValue != null)
                    result = (T)ToObject(ToElement(DataContractFormat, defaultValue, null), DataContractFormat, typeof(T), null);
            }

            if (result == null && createIfNotExists)
                result = new T();
            // Because any non-null result is cached, later calls return the same instance, and
            // SaveRepository writes it back even if it was only read or freshly created.
            if (result != null)
                ObjectDictionary[objectKey] = result;
            return result;
        }

        /// <summary>
        /// Only updates the cache; the object reaches the file with the next SaveRepository. The
        /// key uses the runtime type, so GetObject&lt;T&gt; finds it only when T has that type's
        /// full name.
        /// </summary>
        public void SetObject(object objectTosave, string key = "")
        {
            ObjectDictionary[GetObjectKey(objectTosave.GetType(), key)] = objectTosave;
        }

        public T LoadObject<T>(string fileName = null) where T : class, new()
        {
            return LoadObject<T>(DataContractFormat, fileName, null);
        }

        public T LoadObjectUsingXmlSerialization<T>(string fileName = null, Type[] typesToSerialize = null) where T : class, new()
        {
            return LoadObject<T>(XmlFormat, fileName, typesToSerialize);
        }

        public void SaveObject(object objectToSave, string fileName = null, IEnumerable<Type> knownTypes = null)
        {
            SaveObject(DataContractFormat, objectToSave, fileName, knownTypes?.ToArray());
        }

        public void SaveObjectUsingXmlSerialization(object objectToSave, string fileName = null, Type[] typesToSerialize = null)
        {
            SaveObject(XmlFormat, objectToSave, fileName, typesToSerialize);
        }

        public void OpenRepository()
        {
            _entries.Clear();
            ObjectDictionary.Clear();
            if (!File.Exists(FullFileName))
                return;

            // A later Entry with the same format and key replaces an earlier one, so duplicates
            // keep the last.
            foreach (var entry in XDocument.Load(FullFileName).Root.Elements("Entry"))
                _entries[EntryKey((string)entry.Attribute("Format"), (string)entry.Attribute("Key"))] = entry;
        }

        public void SaveRepository()
        {
            SaveRepositoryAs(FullFileName, true);
        }

        public void SaveRepositoryAs(string fileName, bool renameRepository = true)
        {
            // Every cached object, including ones only read, is re-serialized over its stored
            // DataContract entry before the write.
            foreach (var item in ObjectDictionary)
                _entries[EntryKey(DataContractFormat, item.Key)] = CreateEntry(DataContractFormat, item.Key, item.Value, null);

            WriteEntries(fileName);
            if (renameRepository)
            {
                FilePath = Path.GetDirectoryName(fileName);
                FileName = Path.GetFileName(fileName);
            }
        }

        private T LoadObject<T>(string format, string fileName, Type[] knownTypes) where T : class, new()
        {
            // A rooted path bypasses the entries and the parent: a missing file yields a new T,
            // not a parent default.
            if (fileName != null && Path.IsPathRooted(fileName))
                return File.Exists(fileName) ? (T)ToObject(XElement.Load(fileName), format, typeof(T), knownTypes) : new T();

            // Relative or null names act as entry keys, defaulting to the type's full name. On a
            // miss the parent is asked in the same format with the same name, and the end of the
            // chain creates a new T.
            return ReadEntry<T>(format, fileName ?? typeof(T).FullName, knownTypes)
                   ?? (ParentRepository == null
                       ? new T()
                       : format == XmlFormat
                           ? ParentRepository.LoadObjectUsingXmlSerialization<T>(fileName, knownTypes)
                           : ParentRepository.LoadObject<T>(fileName));
        }

        private void SaveObject(string format, object objectToSave, string fileName, Type[] knownTypes)
        {
            if (fileName != null && Path.IsPathRooted(fileName))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                ToElement(format, objectToSave, knownTypes).Save(fileName);
                return;
            }

            var key = fileName ?? objectToSave.GetType().FullName;
            _entries[EntryKey(format, key)] = CreateEntry(format, key, objectToSave, knownTypes);
            // For DataContract, the cached object under the same key is dropped so that
            // SaveRepository cannot overwrite the entry just saved; with a null fileName this key
            // equals GetObjectKey's key for an empty key.
            if (format == DataContractFormat)
                ObjectDictionary.Remove(key);
            // Unlike SetObject, this persists at once, writing all current entries but not objects
            // held only in ObjectDictionary.
            WriteEntries(FullFileName);
        }

        private T ReadEntry<T>(string format, string key, Type[] knownTypes) where T : class
        {
            return _entries.TryGetValue(EntryKey(format, key), out var entry)
                       ? (T)ToObject(entry.Elements().First(), format, typeof(T), knownTypes)
                       : null;
        }

        private void WriteEntries(string fileName)
        {
            var directory = Path.GetDirectoryName(fileName);
            // GetDirectoryName returns an empty string for a bare file name, which CreateDirectory
            // would reject.
            if (!string.IsNullOrEmpty(directory))
                Directory.CreateDirectory(directory);
            new XDocument(new XElement("ObjectRepository", _entries.Values)).Save(fileName);
        }

        private static XElement CreateEntry(string format, string key, object value, Type[] knownTypes)
        {
            return new XElement("Entry", new XAttribute("Key", key), new XAttribute("Format", format), ToElement(format, value, knownTypes));
        }

        private static XElement ToElement(string format, object value, Type[] knownTypes)
        {
            var document = new XDocument();
            // The writer must be disposed before Root is read, since closing it puts the
            // serialized content into the document.
            using (var writer = document.CreateWriter())
            {
                if (format == XmlFormat)
                    CreateXmlSerializer(value.GetType(), knownTypes).Serialize(writer, value);
                else
                    new DataContractSerializer(value.GetType(), knownTypes ?? Type.EmptyTypes).WriteObject(writer, value);
            }
            return document.Root;
        }

        private static object ToObject(XElement element, string format, Type type, Type[] knownTypes)
        {
            using (var reader = element.CreateReader())
            {
                return format == XmlFormat
                           ? CreateXmlSerializer(type, knownTypes).Deserialize(reader)
                           : new DataContractSerializer(type, knownTypes ?? Type.EmptyTypes).ReadObject(reader);
            }
        }

        /// <summary>Nur XmlSerializer(Type) wird vom Framework zwischengespeichert.</summary>
        private static XmlSerializer CreateXmlSerializer(Type type, Type[] knownTypes)
        {
            return knownTypes == null ? new XmlSerializer(type) : new XmlSerializer(type, knownTypes);
        }

        private static string GetObjectKey(Type type, string key)
        {
            // Example: type Ns.Foo with key "" gives "Ns.Foo", and with key "a" gives "Ns.Foo:a".
            return string.IsNullOrEmpty(key) ? type.FullName : type.FullName + ":" + key;
        }

        private static string EntryKey(string format, string key)
        {
            return format + "|" + key;
        }
    }
}
