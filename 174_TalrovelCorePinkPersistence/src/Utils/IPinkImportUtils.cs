/*
 * Contract for reading a model of type T under a named map, either from a file inside a
 * PinkArchiv, returning an Optional, or from a file path, returning T directly. Some overloads
 * also report the map version and the version loaded through out parameters, and a PinkSerializer
 * can be made for a given map.
 */
using Talrovel.Common;
using Talrovel.Core.PinkPersistence.Archiv;

namespace Talrovel.Core.PinkPersistence.Utils
{
    public interface IPinkImportUtils
    {
        Optional<T> LoadModel<T>(string fileName, PinkArchiv archiv, string mapName) where T : new();
        Optional<T> LoadModel<T>(string filePath, PinkArchiv archiv, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : new();
        T LoadModel<T>(string filePath, string mapName) where T : new();
        T LoadModel<T>(string filePath, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded) where T : new();
        PinkSerializer CreatePinkSerializer(string mapName);
    }
}
