/*
 * Loads a .kts file: the constructor registers the extension and a description with ImportFilter,
 * and LoadDocument replaces the document's Data with the deserialized XML.
 */
using Talrovel.Studio.Engine.DocumentModel;
using System.IO;
using System.Xml.Serialization;
using Talrovel.KTS.UI.KtsDocument;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsImportFilter : ImportFilter {
        public KtsImportFilter()
            : base(".kts", "KTS System") {
        }

        /// <summary>
        /// Reads the document data as KtsExportFilter writes it.
        /// </summary>
        public override void LoadDocument(DocumentBase document, string fileName) {
            // The cast throws unless the engine passes a KtsDocument; the using block closes the
            // reader even when deserialization fails.
            using (TextReader reader = new StreamReader(fileName)) {
                ((KtsDocument)document).Data = (KtsDocumentData)new XmlSerializer(typeof(KtsDocumentData)).Deserialize(reader);
            }
        }
    }
}
