/*
 * Contract for an editor of objects of any type: it picks the editor for the object's own type.
 */
namespace Talrovel.Common.UiServices
{
	public interface IEditor
	{
		bool? Edit(object objectToEdit);

		void SubmitChanges();
	}
}
