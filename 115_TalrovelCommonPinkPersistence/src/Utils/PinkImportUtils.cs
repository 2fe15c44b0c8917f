/*
 * Loads objects from pink XML files. Each load reads the map at PinkMapDirectory/<mapName>.pinkmap
 * and attaches the migrations found beside it. It then deserializes the file with the resulting
 * PinkSerializer and reports the map version and the version read. The archive overloads turn a
 * file name into a path and forward to the path overloads, which in turn forward to the one taking
 * out parameters.
 */
namespace Talrovel.Common.PinkPersistence.Utils
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using Talrovel.Common.PinkPersistence.Archiv;
    using Talrovel.Common.PinkPersistence.Exceptions;
    using Talrovel.Common.PinkPersistence.Migration;
    using Talrovel.Common.PinkPersistence.Schema;

    public class PinkImportUtils : IPinkImportUtils
    {
        public string PinkMapDirectory { get; }
        
        public PinkImportUtils(string pinkMapDirectory)
        {
            this.PinkMapDirectory = pinkMapDirectory;
        }

        private PinkMap GetPinkMap(string mapName)
        {
            // Example: mapName Mappings reads Mappings.pinkmap in PinkMapDirectory; ReadFromFile
            // throws PinkPersistanceException when the map has no parseable version.
            string mapFilePath = Path.Combine(this.PinkMapDirectory, mapName + ".pinkmap");
            return PinkMap.ReadFromFile(mapFilePath);
        }

        /// <summary>
        /// läd aus einem PinkArchiv ein Objekt
        /// </summary>
        public T LoadModel<T>(string fileName, PinkArchiv archiv, string mapName)
            where T : class, new()
        {
            SemanticVersion mapVersion;
            SemanticVersion versionLoaded;
            return this.LoadModel<T>(fileName, archiv, mapName, out mapVersion, out versionLoaded);
        }

        /// <summary>
        /// läd aus einem PinkArchiv ein Objekt
        /// </summary>
        /// <param name="fileName">Pfad der Datei im PinkArchiv (Bsp: 5-Default/Mappings.xml)</param>
        public T LoadModel<T>(string fileName, PinkArchiv archiv, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded)
            where T : class, new()
        {
            // Out parameters must be set before the early returns below, so both start as null.
            mapVersion = null;
            versionLoaded = null;

            if (archiv == null)
            {
                // T is a class, so a missing archive and a missing file both return null, and the
                // caller cannot tell which happened.
                return default(T);
            }

            // The .xml extension is always appended to fileName before ProvidePath resolves it.
            string filePath = archiv.ProvidePath(fileName + ".xml");
            if (!File.Exists(filePath))
            {
                return default(T);
            }

            return this.LoadModel<T>(filePath, mapName, out mapVersion, out versionLoaded);
        }

        /// <summary>
        /// läd aus einer Datei ein Objekt
        /// </summary>
        public T LoadModel<T>(string filePath, string mapName)
            where T : new()
        {
            SemanticVersion mapVersion;
            SemanticVersion versionLoaded;
            return this.LoadModel<T>(filePath, mapName, out mapVersion, out versionLoaded);
        }

        /// <summary>
        /// läd aus einer Datei ein Objekt
        /// </summary>
        /// <param name="filePath">Pfad zur Datei</param>
        public T LoadModel<T>(string filePath, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded)
            where T : new()
        {
            var serializer = this.CreatePinkSerializer(mapName);
            var result = serializer.Deserialize<T>(filePath);
            // Both versions are read from the serializer only after Deserialize has run.
            mapVersion = serializer.Version;
            versionLoaded = serializer.LastVersionLoaded;
            return result;
        }

        public PinkSerializer CreatePinkSerializer(string mapName)
        {
            var serializer = new PinkSerializer(this.GetPinkMap(mapName));
            {
                // Migrations are set before the serializer is returned, so every load and every
                // caller of CreatePinkSerializer gets them.
                serializer.Migrations = this.GetMigrations(mapName).ToArray();
            }

            return serializer;
        }

        private System.Collections.Generic.IEnumerable<PinkMigration> GetMigrations(string mapName)
        {
            if (!Directory.Exists(this.PinkMapDirectory))
            {
                return Enumerable.Empty<PinkMigration>();
            }

            var migrations = new System.Collections.Generic.List<PinkMigration>();
            // The pattern is a prefix match: mapName Mappings picks up Mappings_2.pinkmigration as
            // well as MappingsExtra.pinkmigration.
            foreach (string migrationPath in Directory.GetFiles(this.PinkMapDirectory, mapName + "*.pinkmigration"))
            {
                var encoding = PinkMigrationIO.GetFileEncoding(migrationPath);
                // A file passes if it is UTF-8, or ASCII with at most one line; for example, a
                // three-line ASCII file is rejected.
                if (!encoding.Equals(Encoding.UTF8)
                    && (!encoding.Equals(Encoding.ASCII) || File.ReadLines(migrationPath).Count() > 1))
                {
                    throw new PinkPersistanceException(string.Format("Es werden nur noch in UTF-8 kodierte Migrationsdateien unterstützt.\nGefundenes Encoding: '{0}'.\nDatei: '{1}'.", encoding, Path.GetFileName(migrationPath)));
                }
                
                try
                {
                    using (var reader = new StreamReader(migrationPath))
                    {
                        migrations.Add(PinkMigrationIO.ReadFrom(reader));
                    }
                }
                catch (Exception e)
                {
                    // Any failure while reading or parsing is rethrown with the file name; only
                    // the message of the original exception is kept.
                    throw new PinkPersistanceException("Fehler beim Lesen der Migrationsdatei '" + Path.GetFileName(migrationPath) + "': " + e.Message);
                }
            }

            return migrations;
        }
    }
}
