using System.Collections.Generic;

namespace Talrovel.ProjectDataStore
{
    /// <summary>
    /// Reads and writes the records of one type of the project data store in the store's folder.
    /// </summary>
    public interface IPersistenceProvider
    {
        /// <summary>The records found in the folder, by key; empty when there are none.</summary>
        IReadOnlyDictionary<string, object> ReadData(string directory);

        /// <summary>Writes one record (stored under the key) into the folder.</summary>
        void WriteData(string directory, object obj, string key);
    }
}
