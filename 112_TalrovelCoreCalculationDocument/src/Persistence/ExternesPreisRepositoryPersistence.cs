/*
 * Keeps the project price repository as a single file in the data store directory.
 */
using System.Collections.Generic;
using System.IO;
using Talrovel.Core.Material.Repositories;
using Talrovel.ProjectDataStore;

namespace Talrovel.Core.Calculation.Document.Persistence
{
    internal class ExternesPreisRepositoryPersistence : IPersistenceProvider
    {
        #region Constants

        private const string Filename = "Projektpreise.prdb";

        #endregion // Constants

        #region Public methods

        public IReadOnlyDictionary<string, object> ReadData(string directory)
        {
            var filename = Path.Combine(directory, Filename);
            // A missing file yields an empty dictionary, so the store gets no item.
            if (!File.Exists(filename))
            {
                return new Dictionary<string, object>();
            }

            var externesPreisRepository = new ExternesPreisRepository();
            externesPreisRepository.Load(filename);

            // The single item uses the empty string as its key.
            return new Dictionary<string, object> { { string.Empty, externesPreisRepository } };
        }

        public void WriteData(string directory, object obj, string key)
        {
            var filename = Path.Combine(directory, Filename);

            // The key is ignored, and any other object type writes nothing.
            if (obj is ExternesPreisRepository externesPreisRepository)
            {
                externesPreisRepository.Save(filename);
            }
        }

        #endregion // Public methods
    }
}
