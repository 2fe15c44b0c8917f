/*
 * Typed wrapper over TreeViewEditorDialogImpl. ViewModel reads and writes DataContext directly,
 * and ShowDialog builds the tree items from the view model's ViewModels before the window is
 * shown.
 */
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

public class TreeViewEditorDialog<TViewModel> : TreeViewEditorDialogImpl where TViewModel : TreeViewDialogViewModel
{
    public TreeViewEditorDialog(TViewModel viewModel)
    {
	    this.ViewModel = viewModel;
    }

    public TViewModel ViewModel
    {
	    get { return (TViewModel) DataContext; }
	    set { DataContext = value; }
    }

    /// <summary>
    /// Hidden with new, so a call through a TreeViewEditorDialogImpl reference shows the dialog
    /// without building the tree items.
    /// </summary>
    public new bool? ShowDialog()
    {
	    ViewModel.InitTreeItemsFromViewModels(ViewModel.ViewModels);
		return base.ShowDialog();
	}
}
