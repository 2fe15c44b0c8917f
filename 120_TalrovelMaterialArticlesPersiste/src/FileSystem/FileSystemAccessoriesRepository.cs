/*
 * Builds the accessories repository from every *.accessories file under the data folder, including
 * subfolders, parsing them all through the XML rule reader before the base constructor runs.
 */
using System.IO;
using Talrovel.Material.Articles.Model.Accessories;
using Talrovel.Material.Articles.Persistence.Repositories;
using Talrovel.Material.Articles.Persistence.Xml;

namespace Talrovel.Material.Articles.Persistence.FileSystem
{
    public class FileSystemAccessoriesRepository : AccessoriesRepository
    {
        public FileSystemAccessoriesRepository(string dataPath) : base(LoadRules(dataPath))
        {
        }

        private static AccessoryRule[] LoadRules(string dataPath)
        {
            // A missing folder throws here.
            var files = Directory.GetFiles(dataPath, "*.accessories", SearchOption.AllDirectories);
            return XmlRegelReader.LoadRegeln(files, true);
        }
    }
}
