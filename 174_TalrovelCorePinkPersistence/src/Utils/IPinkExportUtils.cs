/*
 * Contract for writing an object out under a named map: to a file inside a PinkArchiv, to a file
 * path, or as a GraphViz graph. It also provides a PinkSerializer for a given map.
 */
using Talrovel.Core.PinkPersistence.Archiv;
using Talrovel.Core.PinkPersistence.Helper;

namespace Talrovel.Core.PinkPersistence.Utils
{
    public interface IPinkExportUtils
    {
        void SaveObjectToFile(object obj, string fileName, PinkArchiv archiv, string mapName);
        PinkSerializer CreatePinkSerializer(string mapName);
        void SaveObjectToFile(object obj, string filePath, string mapName);
        void SaveGraphViz(object obj, string filename, string mapName);
    }
}
