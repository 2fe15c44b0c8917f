/*
 * Writes and reads pinkObjectList XML and upgrades older documents before turning them into
 * objects. Saving builds the list with PinkObjectListSerializer and writes it with XmlSerializer.
 * Loading parses the XML, checks the stored version against Version, applies migrations step by
 * step until the versions match, and only then deserializes. LastVersionLoaded holds the stored
 * version of the latest load attempt, even when that attempt throws afterwards.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Talrovel.Common.PinkPersistence.Exceptions;
using Talrovel.Common.PinkPersistence.Migration;
using Talrovel.Common.PinkPersistence.Schema;
using Talrovel.Common.PinkPersistence.XML;
using System.Collections.Generic;

namespace Talrovel.Common.PinkPersistence
{
    public class PinkSerializer
    {
        private readonly PinkObjectListSerializer _pinkObjectListSerializer;
        /// <summary>
        /// Taken from the map given to the constructor; every loaded document must be migrated to
        /// exactly this version.
        /// </summary>
        public SemanticVersion Version { get; }
        public SemanticVersion LastVersionLoaded { get; private set; }

        public PinkSerializer(PinkMap pinkMap)
        {
            Version = pinkMap.Version;
            _pinkObjectListSerializer = new PinkObjectListSerializer(pinkMap);
        }

        /// <summary>
        /// Read only when a loaded document is older than Version, so it must be set before such a
        /// load.
        /// </summary>
        public IEnumerable<PinkMigration> Migrations { get; set; }

        public void Serialize(object obj, string formatName, string filename)
        {
            var obl = CreateObjectList(obj, formatName);

            using (var writer = new StreamWriter(filename))
            {
                WriteXml(writer, obl);
            }
        }

        /// <summary>
        /// WriteXml closes the writer and with it the MemoryStream; ToArray still returns the bytes
        /// of a closed MemoryStream, and the writer's default UTF-8 encoding matches the decoding
        /// below.
        /// </summary>
        public string Serialize(object obj, string formatName)
        {
            var obl = CreateObjectList(obj, formatName);
            var stream = new MemoryStream();

            using (var writer = new StreamWriter(stream))
            {
                WriteXml(writer, obl);
            }

            return Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// Closes the writer and its stream after writing, so nothing more can be written to
        /// either.
        /// </summary>
        public static void WriteXml(StreamWriter writer, pinkObjectList objectList)
        {
            var serializer = new XmlSerializer(typeof(pinkObjectList));
            serializer.Serialize(writer, objectList);
            writer.Close();
        }

        private pinkObjectList CreateObjectList(object obj, string formatName)
        {
            var pinkObjectList = _pinkObjectListSerializer.Serialize(obj, formatName);
            return pinkObjectList;
        }

        public T Deserialize<T>(string filename)
        {
            pinkObjectList objectList;
            var serializer = new XmlSerializer(typeof(pinkObjectList));
            using (var reader = new StreamReader(filename))
            {
                objectList = (pinkObjectList)serializer.Deserialize(reader);
                reader.Close();
            }

            // Set before the checks, so LastVersionLoaded holds the stored version, or null, even
            // when one of them throws.
            var currentVersion = SemanticVersion.TryParse(objectList.version);
            LastVersionLoaded = currentVersion;

            if (currentVersion == null)
            {
                throw new PinkPersistanceException("Version kann nicht geparst werden: '" + objectList.version + "'");
            }
            
            if (currentVersion > Version)
            {
                throw new CannotLoadNewVersionException(currentVersion, Version, $"Die Datei '{filename}' wurde mit einer neueren Version ({currentVersion}) erzeugt, die aktuelle Version ist {Version}.");
            }

            var v = currentVersion;
            // Each step moves v to the chosen migration's target: with file 1.0.0, Version 1.3.0
            // and migrations 1.0.0→1.1.0, 1.0.0→1.2.0 and 1.2.0→1.3.0, the steps go
            // 1.0.0→1.2.0→1.3.0.
            while (v < Version)
            {
                var migration = TryGetMigration(v, Version);

                if (migration == null)
                {
                    throw new CannotMigrateToPinkMapVersionException(v, currentVersion, Version, $"Die Datei '{filename}' mit Version {currentVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {Version} vorhanden ist. Es konnte nur bis Version {v} migriert werden.");
                }

                objectList = migration.Migrate(objectList, _pinkObjectListSerializer.PinkObjectExceptionHandler);
                v = migration.TargetVersion;
            }

            // Only an exact match with Version leads to deserialization.
            if (Equals(v, Version))
            {
                var res = _pinkObjectListSerializer.Deserialize<T>(objectList);
                return res;
            }

            throw new CannotMigrateToPinkMapVersionException(v, currentVersion, Version, $"Die Datei '{filename}' mit Version {currentVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {Version} vorhanden ist. Es wurde \"zu weit\" migriert, bis Version {v}.");
        }

        /// <summary>
        /// Same version checks and migration loop as the file overload, reading from the string's
        /// UTF-8 bytes, with messages naming the XML string.
        /// </summary>
        public T DeserializeFromString<T>(string xmlString)
        {
            pinkObjectList objectList;

            var stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString));
            var serializer = new XmlSerializer(typeof(pinkObjectList));

            using (var reader = new StreamReader(stream))
            {
                objectList = (pinkObjectList)serializer.Deserialize(reader);
                reader.Close();
            }

            var currentVersion = SemanticVersion.TryParse(objectList.version);
            LastVersionLoaded = currentVersion;

            if (currentVersion == null)
            {
                throw new PinkPersistanceException("Version kann nicht geparst werden: '" + objectList.version + "'");
            }

            if (currentVersion > Version)
            {
                throw new CannotLoadNewVersionException(currentVersion, Version, $"Der XML-String wurde mit einer neueren Version ({currentVersion}) erzeugt, die aktuelle Version ist {Version}.");
            }

            var v = currentVersion;
            while (v < Version)
            {
                var migration = TryGetMigration(v, Version);

                if (migration == null)
                {
                    throw new CannotMigrateToPinkMapVersionException(v, currentVersion, Version, $"Der XML-String mit Version {currentVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {Version} vorhanden ist. Es konnte nur bis Version {v} migriert werden.");
                }

                objectList = migration.Migrate(objectList, _pinkObjectListSerializer.PinkObjectExceptionHandler);
                v = migration.TargetVersion;
            }

            if (Equals(v, Version))
            {
                var res = _pinkObjectListSerializer.Deserialize<T>(objectList);
                return res;
            }

            throw new CannotMigrateToPinkMapVersionException(v, currentVersion, Version, $"Der XML-String mit Version {currentVersion} kann nicht importiert werden, da keine passende Migration auf die aktuelle Version {Version} vorhanden ist. Es wurde \"zu weit\" migriert, bis Version {v}.");
        }

        /// <summary>
        /// Returns an open stream rewound to position 0; the writer is not disposed so the stream
        /// stays usable, and the caller owns it.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Among migrations that start exactly at currentVersion and end at or below targetVersion,
        /// returns the one with the highest target; on equal targets the first in Migrations wins,
        /// and null means no step is possible.
        /// </summary>
        private PinkMigration TryGetMigration(SemanticVersion currentVersion, SemanticVersion targetVersion)
        {
            var migrations = Migrations.Where(m => Equals(m.SourceVersion, currentVersion)
                && (m.TargetVersion < targetVersion || Equals(m.TargetVersion, targetVersion)))
                .ToArray();

            if (!migrations.Any())
            {
                return null;
            }

            var curr = migrations.First();
            foreach (var migration in migrations.Skip(1))
            {
                if (migration.TargetVersion > curr.TargetVersion)
                {
                    curr = migration;
                }
            }

            return curr;
        }
    }
}
