/*
 * Asks which operation to apply to vertical pipes. Each button stores its ModifyPipesAction and
 * closes the dialog with a true result, so the caller reads Action after the dialog returns.
 * Closing the dialog any other way leaves Action at None.
 */
using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.Dialogs.Building
{
	/// <summary>
	/// Interaction logic for ModifyVerticalPipesDialog.xaml
	/// </summary>
	public partial class ModifyVerticalPipesDialog : TalrovelDialog
	{
		public ModifyPipesAction Action { get; private set; }

		public enum ModifyPipesAction
		{
			None,
			Modify,
			Move,
			Copy,
			Delete

		}

		public ModifyVerticalPipesDialog()
		{
			InitializeComponent();
			// A plain dialog view model is enough because the result is carried by Action, not by
			// bound data.
			DataContext = new TalrovelDialogViewModel();
		}

		private void OnClickedModify(object sender, RoutedEventArgs e)
		{
			CloseDialog(ModifyPipesAction.Modify);
		}

		private void OnClickedMove(object sender, RoutedEventArgs e)
		{
			CloseDialog(ModifyPipesAction.Move);
		}


		private void OnClickedCopy(object sender, RoutedEventArgs e)
		{
			CloseDialog(ModifyPipesAction.Copy);
		}

		private void OnClickedDelete(object sender, RoutedEventArgs e)
		{
			CloseDialog(ModifyPipesAction.Delete);
		}

		private void CloseDialog(ModifyPipesAction action)
		{
			// Action is set before the dialog closes, so it is in place when the caller resumes.
			this.Action = action;

			DialogResult = true;
			Close();
		}
	}
}
