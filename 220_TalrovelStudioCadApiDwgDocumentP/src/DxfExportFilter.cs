/*
 * Subclass of DwgExportFilter whose SaveDocument override returns at once without calling the base
 * method.
 */
using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
	public class DxfExportFilter : DwgExportFilter
	{
		public DxfExportFilter()
		{

		}

		public override void SaveDocument(DocumentBase document, string fileName)
		{
		}

	}
}
