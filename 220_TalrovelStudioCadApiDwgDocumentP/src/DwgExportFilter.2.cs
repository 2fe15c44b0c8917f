/*
 * Export filter derived from ExportFilter whose SaveDocument override returns at once and writes
 * nothing to the given file name.
 */
using Talrovel.Services.ExceptionHandling;
using VectorDraw.Professional.vdCollections;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Util;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgExportFilter : ExportFilter
  {
    public override void SaveDocument(DocumentBase document, string fileName)
    {
     }

  }
}
