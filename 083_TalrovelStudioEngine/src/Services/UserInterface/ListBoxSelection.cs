/*
 * Lets the user choose one or several items in a modal list-box dialog owned by the main window.
 * Both methods build the same view model and differ only in AllowMultipleSelection and in which
 * selection property they read. When the dialog is not confirmed, the result is null rather than
 * an empty sequence.
 */
namespace Talrovel.Studio.Engine.Services.UserInterface
{
	using System.Collections.Generic;
	using System.Windows;
	using Talrovel.Studio.Engine.ViewModels.StandardDialogs;
	using Talrovel.Common.UiServices.StandardDialogs;

	public class ListBoxSelection :
		IListBoxSelection
	{
		#region IListBoxSelection Members

		public T SelectSingle<T>(IEnumerable<T> objectsToChooseFrom, string description,string title = "Bitte wählen Sie:") where T : class
		{
			description.ThrowIfNull("description");

			ListBoxDialogViewModel selectionModel = new ListBoxDialogViewModel();
			selectionModel.Description = description;
			selectionModel.Title = title;
			// Single mode; the result is read from Selection and cast with as, so an item of
			// another type also yields null.
			selectionModel.AllowMultipleSelection = false;
			selectionModel.ObjectsToChooseFrom =objectsToChooseFrom;
			ListBoxDialogWindow dialog = new ListBoxDialogWindow();
			dialog.Owner = App.Current.MainWindow;
			dialog.DataContext = selectionModel;

			bool? dlgsuccess = dialog.ShowDialog();

			if (dlgsuccess == true)
				return selectionModel.Selection as T;

			return null;
		}

		public IEnumerable<T> SelectMultiple<T>(IEnumerable<T> objectsToChooseFrom, string description, string title = "Bitte wählen Sie:") where T : class
		{
			description.ThrowIfNull("description");

			ListBoxDialogViewModel selectionModel = new ListBoxDialogViewModel();
			selectionModel.Description = description;
			selectionModel.Title = title;
			// Multiple mode; the result is read from Selections instead of Selection.
			selectionModel.AllowMultipleSelection = true;
			selectionModel.ObjectsToChooseFrom = objectsToChooseFrom;
			ListBoxDialogWindow dialog = new ListBoxDialogWindow();
			dialog.Owner = App.Current.MainWindow;
			dialog.DataContext = selectionModel;

			bool? dlgsuccess = dialog.ShowDialog();

			// Only a true result returns the selections; false or null from ShowDialog yields
			// null, so callers must check for null before enumerating.
			if (dlgsuccess == true)
				return selectionModel.Selections;

			return null;
		}

		#endregion
	}
}
