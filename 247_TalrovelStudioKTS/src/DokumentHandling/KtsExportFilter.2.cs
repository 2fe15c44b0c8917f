/*
 * Export filter whose SaveDocument override ignores the document and file name and returns without
 * writing anything.
 */
using Talrovel.DLI.Dokument;
using Talrovel.Util.DLI.Dokument;

using Talrovel.Studio.Engine.DocumentModel;



namespace Talrovel.Studio.KTS.DokumentHandling
{
    public class KtsExportFilter : ExportFilter
    {
        public override void SaveDocument(DocumentBase document, string fileName)
        {
        }
	}
}
