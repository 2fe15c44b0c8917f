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

        public DocumentStücklistenFile(string documentName, string stücklisteName)
        {
            DocumentName = documentName;
            StücklisteName = stücklisteName;
        }

        public string DocumentName { get; }

        public string StücklisteName { get; }

        /// <summary>
        /// Der Name, unter dem die Projekt-Stückliste die Datei kennt (Dokument, Gewerk und Endung).
        /// </summary>
        public string VirtualFileName => StücklisteName;

        public DateTime CreationTimeStamp => File.GetLastWriteTime(StücklisteName);

        public Stückliste Stückliste => _stückliste ?? (_stückliste = StücklistenPersistor.Load(StücklisteName));
    }
}
