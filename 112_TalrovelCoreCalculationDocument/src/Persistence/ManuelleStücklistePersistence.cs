/*
 * Hands the manual parts list to the project data store. The list loads and saves itself from the
 * directory as a whole.
 */
using System.Collections.Generic;
using Talrovel.Core.Partslist.Generator.Utils;
using Talrovel.ProjectDataStore;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    internal class ManuelleStücklistePersistence : IPersistenceProvider
    {
        public IReadOnlyDictionary<string, object> ReadData(string directory)
        {
            var manuelleStückliste = new ManuelleStückliste();
            manuelleStückliste.Load(directory);

            // An item is returned on every read; how a directory without such data is handled is
            // left to ManuelleStückliste.Load.
            return new Dictionary<string, object> { { string.Empty, manuelleStückliste } };
        }

        public void WriteData(string directory, object obj, string key)
        {
            if (obj is ManuelleStückliste manuelleStückliste)
            {
                manuelleStückliste.Save(directory);
            }
        }
    }
}
