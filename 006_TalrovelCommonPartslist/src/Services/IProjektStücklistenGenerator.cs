/*
 * Contract for building a project parts list from the per-document parts-list files or from lists
 * held in memory, running the parts-list rules on it and computing the project file name.
 */
using System.Collections.Generic;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Persistence;

namespace Talrovel.Common.Partslist.Services
{
    public interface IProjektStücklistenGenerator
    {
        /// <summary>
        /// Each DocumentStücklistenFile loads its list only on first access to its Stückliste
        /// property, then keeps it.
        /// </summary>
        Stückliste CreateStückliste(IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames, string projectPath, string projectStücklisteFilename);

        Stückliste CreateStücklisteWithoutSaving(IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames, string projectPath, string projectStücklisteFilename);

        Stückliste CreateStückliste(IEnumerable<DocumentStücklistenFile> documentStücklistenFilenames, string projectPath);

        Stückliste CreateStückliste(IEnumerable<Stückliste> stücklisten);

        Stückliste ExecutePartListRules(Stückliste stückliste);

        Stückliste LoadAndCombineStücklisten(IEnumerable<DocumentStücklistenFile> documentStücklisten, string projectPath);

        string GetFilename(string projectPath, string projectStücklisteFilename);
    }
}
