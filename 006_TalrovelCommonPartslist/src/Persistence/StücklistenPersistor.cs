/*
 * Static facade in which every member forwards to one shared XmlStücklistenRepository instance;
 * the other part of this partial class adds the file-name calculation the same way.
 */
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Persistence
{
    /// <summary>
    /// Liest und schreibt Stücklisten-Dateien (.partsXml) über das XmlStücklistenRepository.
    /// </summary>
    public static partial class StücklistenPersistor
    {
        /// <summary>
        /// Created once when the class is first used; every call shares it.
        /// </summary>
        private static readonly XmlStücklistenRepository Repository = new XmlStücklistenRepository();

        public static string FileExtension => Repository.FileExtension;

        public static Stückliste Load(string filename) => Repository.Load(filename);

        public static void Save(Stückliste stückliste, string filename) => Repository.Save(stückliste, filename);

        public static string BerechneVollständigeFileExtension(string gewerkId) => Repository.BerechneVollständigeFileExtension(gewerkId);
    }
}
