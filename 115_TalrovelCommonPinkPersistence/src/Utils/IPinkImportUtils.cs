namespace Talrovel.Common.PinkPersistence.Utils
{
    using System;
    using Archiv;

    /// <summary>
    /// Hilfsklasse für das importieren von Objekten in das PINK-XML-Format
    /// </summary>
    public interface IPinkImportUtils
    {
        /// <summary>
        /// Lädt ein Objekt aus dem angegebenen Pink-Archiv.
        /// </summary>
        /// <typeparam name="T">Der Generische Typ.</typeparam>
        /// <param name="fileName">Der Dateiname des zu Ladenden Objektes.</param>
        /// <param name="archiv">Das Pink-Archiv.</param>
        /// <param name="mapName">Der Name der PinkMap.</param>
        /// <returns>
        /// Das geladenen Objekt, welches von der Datei deserliisiert wird.
        /// </returns>
        T LoadModel<T>(string fileName, PinkArchiv archiv, string mapName)
            where T : class, new();
        /// <summary>
        /// Lädt ein Objekt aus dem angegebenen Pink-Archiv.
        /// </summary>
        /// <typeparam name="T">Der Generische Typ.</typeparam>
        /// <param name="filePath">Der Dateiname des zu Ladenden Objektes.</param>
        /// <param name="archiv">Das Pink-Archiv.</param>
        /// <param name="mapName">Der Name der PinkMap.</param>
        /// <param name="mapVersion">Stellt die Version der verwendeten Map dar.</param>
        /// <param name="versionLoaded">Stellt die eingelesene Version dar.</param>
        /// <returns>
        /// Das geladenen Objekt, welches von der Datei deserliisiert wird.
        /// </returns>
        T LoadModel<T>(string filePath, PinkArchiv archiv, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded)
            where T : class, new();
        /// <summary>
        /// Lädt ein Objekt aus der angegebenen Datei.
        /// </summary>
        /// <typeparam name="T">Der Generische Typ.</typeparam>
        /// <param name="filePath">Der Dateiname des zu Ladenden Objektes.</param>
        /// <param name="mapName">Der Name der PinkMap.</param>
        /// <returns>Das geladenen Objekt, welches von der Datei deserliisiert wird.</returns>
        T LoadModel<T>(string filePath, string mapName)
            where T : new();
        /// <summary>
        /// Lädt ein Objekt aus der angegebenen Datei.
        /// </summary>
        /// <typeparam name="T">Der Generische Typ.</typeparam>
        /// <param name="filePath">Der Dateiname des zu Ladenden Objektes.</param>
        /// <param name="mapName">Der Name der PinkMap.</param>
        /// <param name="mapVersion">Die Version der verwendeten PinkMap.</param>
        /// <param name="versionLoaded">Die tatsächlich geladene Version.</param>
        /// <returns>Das geladenen Objekt, welches von der Datei deserliisiert wird.</returns>
        T LoadModel<T>(string filePath, string mapName, out SemanticVersion mapVersion, out SemanticVersion versionLoaded)
            where T : new();

        /// <summary>
        /// Stellt die Methode zum Erstellen eines PinkSerializers dar.
        /// </summary>
        /// <param name="mapName">Der Pink-Map Name</param>
        /// <returns>Der erzeugte PinkSerializer.</returns>
        PinkSerializer CreatePinkSerializer(string mapName);
    }
}
