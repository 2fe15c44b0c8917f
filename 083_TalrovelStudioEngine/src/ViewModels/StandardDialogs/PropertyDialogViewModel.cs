/*
 * Holds the object or objects, title and description for a property dialog. The class raises no
 * change notifications, so a bound view reads the values only when binding takes place.
 */
namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
	using System.ComponentModel;

	public class PropertyDialogViewModel
	{
		private object _selectedObject;
		private object[] _selectedObjects;
		private string _title;

		private string _description ;

		public object SelectedObject
		{
			get { return _selectedObject; }
			set
			{
				// Only the single object goes through ASSERT.NotNull; SelectedObjects accepts any
				// value, including null.
				ASSERT.NotNull(value);
				_selectedObject = value;
			}
		}

		public object[] SelectedObjects
		{
			get { return _selectedObjects; }
			set
			{
				_selectedObjects = value;
			}
		}

		public string Title
		{
			get { return _title; }
			set
			{
				_title = value;
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				_description = value;
			}
		}
	}
}
