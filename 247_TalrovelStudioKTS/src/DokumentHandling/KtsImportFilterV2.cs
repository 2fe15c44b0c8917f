/*
 * Import filter built on the engine's ImportFilter; LoadDocument receives the document and source
 * file name.
 */
using System.Xml.Serialization;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsImportFilterV2 : ImportFilter {
        public override void LoadDocument(DocumentBase document, string fileName) {
        }
    }
}
