/*
 * Adds only an empty constructor, so it loads exactly like DwgImportFilter.
 */
namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
	public class DxfImportFilter : DwgImportFilter
	{
		public DxfImportFilter()
		{
		}
	}
}
