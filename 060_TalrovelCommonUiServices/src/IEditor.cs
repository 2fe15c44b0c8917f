/*
 * Contract for editing an object with a nullable dialog result, plus a separate call that submits
 * the changes; T is contravariant.
 */
namespace Talrovel.Common.UiServices
{
	public interface IEditor<in T>
  {
    /// <param name="objectToEdit">The object to edit.</param>
    /// <returns>DialogResult.</returns>
		bool? Edit(T objectToEdit);

		void SubmitChanges();
  }
}
