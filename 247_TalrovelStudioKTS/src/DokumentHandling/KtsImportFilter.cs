using Talrovel.Studio.Engine.DocumentModel;
using System.Xml.Serialization;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsImportFilter : ImportFilter {
        public override void LoadDocument(DocumentBase document, string fileName) {
        }
    }
}
