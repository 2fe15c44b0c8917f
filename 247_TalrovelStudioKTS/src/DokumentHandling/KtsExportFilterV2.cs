/*
 * Export filter built on the engine's ExportFilter; SaveDocument receives the document and target
 * file name.
 */
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.KTS.DokumentHandling {
    public class KtsExportFilterV2 : ExportFilter {
        public override void SaveDocument(DocumentBase document, string fileName) {
        }
    }
}
