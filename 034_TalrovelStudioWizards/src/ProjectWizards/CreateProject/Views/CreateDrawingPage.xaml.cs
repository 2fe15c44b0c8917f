/*
 * Code-behind for the drawing page that keeps the template folder tree and the drawing name box in
 * step with the view model: it selects the first folder once the tree has built its items, passes
 * each selection on, and moves focus to the name box when the tree is hidden.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using static Talrovel.Studio.Engine.DocumentModel.ProjectTemplate;
using Talrovel.Studio.Wizards.ProjectWizards.CreateProject.ViewModels;
using Telerik.Windows.Controls;

namespace Talrovel.Studio.Wizards.ProjectWizards.CreateProject.Views;

/// <summary>
///     Interaction logic for CreateDrawingPage.xaml
/// </summary>
public partial class CreateDrawingPage
{
    public CreateDrawingPage()
    {
        InitializeComponent();
        // Item containers do not exist right after construction, so the first item can only be
        // selected once the generator reports them.
        TreeViewTemplateFolders.ItemContainerGenerator.StatusChanged += ItemContainerGeneratorStatusChanged;
    }

    private void ItemContainerGeneratorStatusChanged(object sender, EventArgs e)
    {
        if (TreeViewTemplateFolders.ItemContainerGenerator.Status !=
            GeneratorStatus.ContainersGenerated)
        {
            return;
        }

        // Returns when there is no first container, as with an empty tree.
        if (TreeViewTemplateFolders.ItemContainerGenerator.ContainerFromIndex(0) is not RadTreeViewItem tvi)
            return;

        tvi.IsSelected = true;
        tvi.Focus();
    }

    private void TreeViewSelectedItemChanged(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
    {
        // A selected item that is not a TemplateItem sets SelectedFolder to null.
        if (DataContext is CreateDrawingViewModel vm)
            vm.SelectedFolder = selectionChangedEventArgs.AddedItems[0] as TemplateItem;
    }

    private void TreeViewIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        if (TreeViewTemplateFolders.IsVisible is true) return;

        TbDrawingName.Focus();
        TbDrawingName.SelectAll();
    }
}
