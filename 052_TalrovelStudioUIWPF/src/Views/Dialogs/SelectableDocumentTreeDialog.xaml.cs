/*
 * Code-behind for a dialog that shows a selectable document tree. On load it tries to select the
 * item at index 0 of the project tree and then focuses the tree. The search works through item
 * containers. Where a level's child containers have not been generated yet, it subscribes to the
 * generator's StatusChanged event and repeats the search at that level once generation finishes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

/// <summary>
/// Interaction logic for SelectableDocumentTreeDialog.xaml
/// </summary>
public partial class SelectableDocumentTreeDialog : TalrovelDialog
{
	/// <summary>
	/// default Kontruktor
	/// </summary>
	public SelectableDocumentTreeDialog()
	{
		this.InitializeComponent();
	}

	public SelectableDocumentTreeDialog(SelectableDocumentTreeViewModel viewModel)
		: this()
	{
		this.DataContext = viewModel;
	}

	public SelectableDocumentTreeViewModel ViewModel
	{
		get { return ((SelectableDocumentTreeViewModel)this.DataContext); }
	}

	public void SelectFirstFolderItem()
    {
        // Index 0 is also passed to every nested level the search enters.
        SelectFolderItemAt(ProjectTree, 0);
    }

    private bool SelectFolderItemAt(ItemsControl parentContainer, int index)
    {
        // The lookup uses the same index on each pass, not the loop item. The first container
        // found at that index is selected, scrolled into view and focused, and true is returned.
        // An empty Items collection skips the loop.
        foreach (var item in parentContainer.Items)
        {
            var currentContainer = (RadTreeViewItem)parentContainer.ItemContainerGenerator.ContainerFromIndex(index);
            if (currentContainer != null)
            {
                currentContainer.IsSelected = true;
                currentContainer.BringIntoView();
                currentContainer.Focus();
                return true;
            }
        }

        // A container at this index that has children is searched at the same index inside its own
        // items.
        foreach (var item in parentContainer.Items)
        {
            var currentContainer = parentContainer.ItemContainerGenerator.ContainerFromIndex(index) as TreeViewItem;
            if (currentContainer != null)
            {
                if (currentContainer.Items.Count > 0)
                {
                    // Child containers have not been generated yet, so the search goes on
                    // asynchronously. This call cannot report that later outcome and falls through
                    // to false.
                    if (currentContainer.ItemContainerGenerator.Status != System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    {
                        EventHandler statusHandler = null;
                        // The handler waits for ContainersGenerated, searches the new level,
                        // collapses the container if nothing was selected, and then removes itself
                        // so it runs only once.
                        statusHandler = (b, e) =>
                        {
                            if (currentContainer.ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                            {
                                if (!SelectFolderItemAt(currentContainer, index))
                                {
                                    currentContainer.IsExpanded = false;
                                }
                                currentContainer.ItemContainerGenerator.StatusChanged -= statusHandler;
                            }
                        };
                        currentContainer.ItemContainerGenerator.StatusChanged += statusHandler;
                    }
                    else
                    {
                        // A synchronous success one level down ends the whole search with true.
                        if (SelectFolderItemAt(currentContainer, index))
                        {
                            return true;
                        }
                    }
                }
            }
        }

        // False means nothing was selected synchronously; a deferred search may still select an
        // item later.
        return false;
    }

    private void _Dialog_Loaded(object sender, RoutedEventArgs e)
    {
        this.SelectFirstFolderItem();
        // The tree receives keyboard focus after selection, even when no item could be selected.
        this.ProjectTree.Focus();
    }
}
