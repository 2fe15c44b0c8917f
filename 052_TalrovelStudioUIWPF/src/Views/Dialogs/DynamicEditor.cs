/*
 * Chooses an editor at run time by resolving IEditor<T> for the object's runtime type from the
 * service locator, keeping it, and calling its Edit and SubmitChanges through reflection.
 * SubmitChanges uses the editor stored by the most recent Edit, so Edit must run first.
 */
using Talrovel.Common.UiServices;
using Talrovel.Studio.Engine.Resolver;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

public class DynamicEditor : IEditor, IEditor<object>
{
	private object _editor;

	public bool? Edit(object objectToEdit)
	{
		_editor = TryCreateEditor(objectToEdit);

		if (_editor == null)
		{
			// No editor is registered for this type, so the result is false rather than null.
			return false;
		}

		return (bool?) _editor.GetType().GetMethod("Edit").Invoke(_editor, new[] {objectToEdit});
	}

	public void SubmitChanges()
	{
		_editor.GetType().GetMethod("SubmitChanges").Invoke(_editor, null);
	}

	internal object TryCreateEditor(object objectToEdit)
    {
	    try
	    {
		    // For example, editing a string resolves IEditor<string>. An unregistered type raises
		    // Unity's ResolutionFailedException, which becomes null.
		    return ServiceLocator.Resolve(typeof(IEditor<>).MakeGenericType(objectToEdit.GetType()));
		}
		catch (ResolutionFailedException)
	    {
		    return null;
	    }

    }
}
