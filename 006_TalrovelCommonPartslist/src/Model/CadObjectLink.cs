/*
 * Pairs a CAD document name with the handles of objects in that document. Both are kept exactly as
 * passed in.
 */
using System.Collections.Generic;

namespace Talrovel.Common.Partslist.Model
{
    public class CadObjectLink
    {
        public CadObjectLink(CadDocumentName documentName, IEnumerable<string> cadHandles)
        {
            DocumentName = documentName;
            CadHandles = cadHandles;
        }

        public CadDocumentName DocumentName { get; }

        public IEnumerable<string> CadHandles { get; }
    }
}
