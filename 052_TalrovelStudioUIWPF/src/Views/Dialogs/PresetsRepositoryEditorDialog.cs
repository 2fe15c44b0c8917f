/*
 * Tree editor dialog for presets of one repository record type. ShowDialog rebuilds the view
 * models from the repository and builds the tree items from them before the window is shown.
 */
using Talrovel.Studio.UI.WPF.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

public  class PresetsRepositoryEditorDialog<TRepositoryDatensatz>:TreeViewEditorDialog<PresetsRepositoryEditorDialogViewModel<TRepositoryDatensatz>>
{
	public PresetsRepositoryEditorDialog(PresetsRepositoryEditorDialogViewModel<TRepositoryDatensatz> viewModel) : base(viewModel)
	{
		AutoStoreLocation = true;

		WindowId = "ConfigureOptimizeDrawing";
		ViewModel = viewModel;
	}

	/// <summary>
	/// The method is hidden with new rather than overridden, so calling ShowDialog through a
	/// base-class reference skips the repository reload. base.ShowDialog is TreeViewEditorDialog's
	/// version, which builds the tree from ViewModels again.
	/// </summary>
	public new bool? ShowDialog()
	{
		PresetsRepositoryEditorDialogViewModel<TRepositoryDatensatz> viewModel=ViewModel;
		viewModel.CreateViewModelsFromRepository();
		viewModel.InitTreeItemsFromViewModels(viewModel.ViewModels);
		return base.ShowDialog();
	}
}
