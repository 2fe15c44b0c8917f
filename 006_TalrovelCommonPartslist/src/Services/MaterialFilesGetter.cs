/*
 * Finds parts-list files stored beside project documents. GetStücklistenFiles asks the supplied
 * delegate for a project directory's documents, searches each document's folder for files named
 * after it, and returns each match's StücklisteName.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Persistence;

namespace Talrovel.Common.Partslist.Services
{
    public static class MaterialFilesGetter
    {
        public const string ProjectStücklisteFilename = "Projektstückliste";
        public const string ManuelleStücklisteFilename = "ManuelleStückliste";

        /// <summary>
        /// ToArray runs every directory search at call time, so later enumeration sees a fixed
        /// snapshot rather than searching again.
        /// </summary>
        public static IEnumerable<DocumentStücklistenFile> GetDocumentStücklistenFiles(IEnumerable<string> projektDokumente)
            => projektDokumente.SelectMany(doc => GetDocumentStücklistenFiles(doc), (doc, file) => file).ToArray();
        /// <summary>
        /// For a document "a.dwg" the search pattern is "a.dwg*" followed by the persistor's
        /// extension, checked only in that document's own folder.
        /// </summary>
        private static IEnumerable<DocumentStücklistenFile> GetDocumentStücklistenFiles(string dwgFile)
            => Directory.GetFiles(Path.GetDirectoryName(dwgFile), Path.GetFileName(dwgFile) + "*" + StücklistenPersistor.FileExtension).Select(f => new DocumentStücklistenFile(dwgFile, f));

        public static IEnumerable<string> GetStücklistenFiles(string projectDirectory, GetStücklistenSourceDocuments getStücklistenSourceDocuments)
        {
            var projektDokumente = getStücklistenSourceDocuments(projectDirectory);
            return GetDocumentStücklistenFiles(projektDokumente).Select(sf => sf.StücklisteName);
        }
    }

    public delegate IEnumerable<string> GetStücklistenSourceDocuments(string projectDirectory);
}
