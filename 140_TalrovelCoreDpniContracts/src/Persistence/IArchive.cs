/*
 * Writes dpnis, document data and UI settings to a named archive file; Load returns document data
 * and settings through out parameters.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Contracts.Persistence
{
    public interface IArchive
    {
        void Save(IEnumerable<IDpni> dpnis, IDocumentData documentData, IUiSettings uiSettings, string archiveFilename);

        void Load(IEnumerable<IDpni> dpnis, out IDocumentData documentData, out IUiSettings uiSettings, string archiveFilename);
    }
}
