namespace Talrovel.Common.PinkPersistence.Utils
{
    using System.IO;
    using Talrovel.Common.PinkPersistence.Archiv;
    using Talrovel.Common.PinkPersistence.Helper;
    using Talrovel.Common.PinkPersistence.Schema;

    /// <summary>
    /// Resolves schema names to "&lt;name&gt;.pinkmap" files in PinkMapDirectory; a schema file is
    /// read again on every call.
    /// </summary>
    public class PinkExportUtils : IPinkExportUtils
    {
        public string PinkMapDirectory { get; }

        public PinkExportUtils(string pinkMapDirectory)
        {
            this.PinkMapDirectory = pinkMapDirectory;
        }

        /// <summary>
        /// speichert ein Objekt mit der PinkPersistence in ein Datei
        /// </summary>
        /// <param name="obj">das zu speichernde Objekt</param>
        /// <param name="fileName">der Dateiname, wohin das Objekt gespeichert werden soll</param>
        /// <param name="archiv">das Pink Archiv, in welches gespeichert werden soll</param>
        /// <param name="mapName">der Name des Pinkmap-Schema,welches verwendet werden soll, standardmässig wird der Dateiname der zu speichernden Datei übernommen</param>
        public void SaveObjectToFile(object obj, string fileName, PinkArchiv archiv, string mapName)
        {
            // A null map name falls back to the file name, so "Mappings" looks for the schema
            // "Mappings.pinkmap".
            if (mapName == null)
            {
                mapName = fileName;
            }

            // The archive resolves the path; ".xml" is appended here, so callers pass the file
            // name without an extension.
            string filepath = archiv.ProvidePath(fileName + ".xml");
            SaveObjectToFile(obj, filepath, mapName);
        }

        public PinkSerializer CreatePinkSerializer(string mapName)
        {
            return new PinkSerializer(this.GetPinkMap(mapName));
        }

        /// <summary>
        /// speichert ein Objekt mit der PinkPersistence in ein Datei
        /// </summary>
        /// <param name="obj">das zu speichernde Objekt</param>
        /// <param name="filePath">der Dateipfad, wohin das Objekt gespeichert werden soll</param>
        /// <param name="mapName">der Name des Pinkmap-Schema, welches verwendet werden soll</param>
        public void SaveObjectToFile(object obj, string filePath, string mapName)
        {
            var serializer = this.CreatePinkSerializer(mapName);
            serializer.Serialize(obj, mapName, filePath);
        }

        /// <summary>
        /// Writes the object graph as a drawing instead of XML, using the same schema lookup as
        /// saving.
        /// </summary>
        public void SaveGraphViz(object obj, string filename, string mapName)
        {
            var map = this.GetPinkMap(mapName);
            var ols = new PinkObjectListSerializer(map);

            var list = ols.Serialize(obj, mapName);
            GraphViz.SaveAsGraph(list, filename);
        }

        private PinkMap GetPinkMap(string mapName)
        {
            // For example, mapName "Mappings" reads "<PinkMapDirectory>/Mappings.pinkmap"; reading
            // throws if the schema has no version.
            string mapFilePath = Path.Combine(this.PinkMapDirectory, mapName + ".pinkmap");
            var map = PinkMap.ReadFromFile(mapFilePath);
            return map;
        }
    }
}
