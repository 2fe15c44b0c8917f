/*
 * Builds the parts-list file name that sits next to a CAD document. The name is the document path
 * plus a suffix made from the trade id and the subclass's FileExtension. The overload without a
 * flag uses the dpni suffix only for trades in the legacy list.
 */
using System.IO;
using System.Linq;

namespace Talrovel.Common.Partslist.Persistence
{
    public abstract class StücklistenRepositoryBase
    {
        readonly string[] _alteGewerke = {
            "HeizUndKühllast"
        };

        /// <summary>
        /// *UNBEDINGT* die führenden Punkte beachten!
        /// </summary>
        public abstract string FileExtension { get; }

        /// <summary>
        /// The directory and file name are joined again, so the result is the full document name
        /// with the suffix appended. The flag defaults to false, so this overload never looks at
        /// the legacy list.
        /// </summary>
        public string BerechneStücklistenDateiName(string documentName, string gewerkId, bool forDpni = false)
        {
            string fileExtension = BerechneVollständigeFileExtension(gewerkId, forDpni);
            return Path.Combine(
                Path.GetDirectoryName(documentName),
                Path.GetFileName(documentName) + fileExtension);
        }

        public string BerechneVollständigeFileExtension(string gewerkId)
        {
            return BerechneVollständigeFileExtension(gewerkId, _alteGewerke.Contains(gewerkId));
        }

        private string BerechneVollständigeFileExtension(string gewerkId, bool forDpni)
        {
            // With "KTS", "plan.dwg" becomes "plan.dwg" plus the bare extension. Another trade "X"
            // gives "plan.dwg.X" plus the extension, or "plan.dwg.dpni" plus the extension when
            // forDpni is set.
            if(gewerkId == "KTS")
            {
                return FileExtension;
            }

            string dpniIndikator = forDpni ? "dpni" : gewerkId;
            return "." + dpniIndikator + FileExtension;
        }
    }
}
