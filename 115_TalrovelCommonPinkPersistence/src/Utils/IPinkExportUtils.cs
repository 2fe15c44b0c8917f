namespace Talrovel.Common.PinkPersistence.Utils
{
    using Archiv;
    using Helper;
    using XML;

    /// <summary>
    /// Hilfsklasse für das exportieren von Objekten in das PINK-XML-Format.
    /// </summary>
    public interface IPinkExportUtils
    {
        /// <summary>
        /// Stellt eine Methode zum Schreiben einer Datei in das Objektverzeichnis des Pink-Archivs.
        /// </summary>
        /// <param name="obj">Zu speicherndes Objekt.</param>
        /// <param name="fileName">Die Datei welche an das Archiv angehängt werden soll</param>
        /// <param name="archiv">Das Objektarchiv in welches gespeichert werden soll</param>
        /// <param name="mapName">der Name der PinkMap</param>
        /// <exception cref="PinkPersistanceException">mapName ist ungültig.</exception>
        /// <exception cref="PinkPersistanceException">mapName wurde nicht übergeben und wird auch nicht unterstützt.</exception>
        void SaveObjectToFile(object obj, string fileName, PinkArchiv archiv, string mapName);

        /// <summary>
        /// Stellt eine Methode zum Schreiben einer Datei zur Verfügung.
        /// </summary>
        /// <param name="mapName">Der Name der PinkMap, welche ausgewählt werden soll.</param>
        /// <returns>Erstellt einen neuen PinkSerializer.</returns>
        /// <exception cref="PinkPersistanceException">mapName wurde nicht übergeben und wird auch nicht unterstützt.</exception>
        PinkSerializer CreatePinkSerializer(string mapName);

        /// <summary>
        /// Stellt eine Methode zum schreiben einer Datei zur Verfügung.
        /// </summary>
        /// <param name="obj">Zu speichernde Datei.</param>
        /// <param name="filePath">Der Pfad worinn die Datei geschrieben werden soll.</param>
        /// <param name="mapName">Der Name der PinkMap, welche verwendet werden soll.</param>
        /// <exception cref="PinkPersistanceException">mapName ist ungültig.</exception>
        /// <exception cref="PinkPersistanceException">mapName wurde nicht übergeben und wird auch nicht unterstützt.</exception>
        void SaveObjectToFile(object obj, string filePath, string mapName);

        /// <summary>
        /// Stellt die Methode zum schreiben einer GrahViz-Repräsentation einer Pink-Datei dar.
        /// </summary>
        /// <param name="obj">Zu speicherndes Obj.</param>
        /// <param name="filename">Der Datei Name.</param>
        /// <param name="mapName">Der Name der PinkMap, welche ausgewählt werden soll.</param>
        /// <exception cref="PinkPersistanceException">mapName ist ungültig.</exception>
        /// <exception cref="PinkPersistanceException">mapName wurde nicht übergeben und wird auch nicht unterstützt.</exception>
        void SaveGraphViz(object obj, string filename, string mapName);
    }
}
