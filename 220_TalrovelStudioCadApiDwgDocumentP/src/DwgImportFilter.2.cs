/*
 * Import filter derived from ImportFilter whose LoadDocument override returns without reading the
 * file, leaving the passed document as it was.
 */
using Talrovel.Services.ExceptionHandling;
using Talrovel.Studio.CadApi.Configuration;
using Talrovel.Studio.CadApi.Interface;
using VectorDraw.Professional.vdCollections;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Util.ObjectUtils;
using Talrovel.Studio.Engine.Util;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
  public class DwgImportFilter : ImportFilter
  {
    public override void LoadDocument(DocumentBase document, string filename)
    {

    }

    private void RecoverDocument(DocumentBase document)
    {
    }

    /// <summary>
    /// Takes a recovery file name and the document's file name, then returns without effect.
    /// </summary>
    private void ErzeugeDwgSicherungAusVdmlSicherung(string recoveryFileName, string documentFileName)
    {
    }


  }
}
