/*
 * Lets the user choose one item in a modal combo-box dialog owned by the main window. The
 * candidates and an optional preselected item go into the view model. When the dialog returns
 * true, the chosen element is returned as T; in any other case the result is null.
 */
namespace Talrovel.Studio.Engine.Services.UserInterface
{
	using System.Collections.Generic;
	using System.Windows;
	using Talrovel.Studio.Engine.ViewModels.StandardDialogs;
	using Talrovel.Common.UiServices.StandardDialogs;

	internal class ComboBoxSelection : IComboBoxSelection
	{
		#region IComboBoxSelection Members

		public T SelectSingle<T>(IEnumerable<T> objectsToChoose, string description, string title = "Bitte wählen Sie:", T selectedItem = null) where T : class
		{
			// The description is checked before any window is created.
			description.ThrowIfNull("description");

			ComboBoxDialogViewModel comboBoxViewModel = new ComboBoxDialogViewModel();
			comboBoxViewModel.Description = description;
			comboBoxViewModel.Title = title;
			comboBoxViewModel.SelectedObject = objectsToChoose;
			comboBoxViewModel.SelectedObjectElement = selectedItem;

			ComboBoxDialogWindow dialog = new ComboBoxDialogWindow();
			dialog.Owner = App.Current.MainWindow;
			dialog.DataContext = comboBoxViewModel;

			bool? dlgsuccess = dialog.ShowDialog();

			// ShowDialog gives a bool?; both false and null lead to null, and so does a selection
			// that is not a T.
			if (dlgsuccess == true)
				return comboBoxViewModel.SelectedObjectElement as T;

			return null;
		}

		#endregion
	}
}
