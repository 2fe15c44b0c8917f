using System;
using System.IO;
using Talrovel.Common.Partslist.Model;

namespace Talrovel.Common.Partslist.Persistence
{
    /// <summary>
    /// Die Stücklisten-Datei, die neben einem CAD-Dokument liegt.
    /// </summary>
    public class DocumentStücklistenFile
    {
        private Stückliste _stückliste;
        private readonly Func<Stückliste> _load;
        private readonly DateTime? _creationTimeStamp;

        public DocumentStücklistenFile(string documentName, string stücklisteName)
        {
            DocumentName = documentName;
            StücklisteName = stücklisteName;
            _load = () => StücklistenPersistor.Load(StücklisteName);
        }

        /// <summary>
        /// A parts list of one subsystem (trade) of a document that a material provider reads (from the file
        /// beside the document or from a packed document); its virtual file name is the one the file would
        /// have beside the document.
        /// </summary>
        public DocumentStücklistenFile(string documentName, string teilsystemName, Func<Stückliste> load, DateTime creationTimeStamp)
        {
            DocumentName = documentName;
            var suffix = string.IsNullOrEmpty(teilsystemName) || teilsystemName.StartsWith(".") ? teilsystemName : "." + teilsystemName;
            StücklisteName = documentName + suffix + StücklistenPersistor.FileExtension;
            _load = load;
            _creationTimeStamp = creationTimeStamp;
        }

        public string DocumentName { get; }

        public string StücklisteName { get; }

        /// <summary>
        /// Der Name, unter dem die Projekt-Stückliste die Datei kennt (Dokument, Gewerk und Endung).
        /// </summary>
        public string VirtualFileName => StücklisteName;

        public DateTime CreationTimeStamp => _creationTimeStamp ?? File.GetLastWriteTime(StücklisteName);

        public Stückliste Stückliste => _stückliste ?? (_stückliste = _load());
    }
}
