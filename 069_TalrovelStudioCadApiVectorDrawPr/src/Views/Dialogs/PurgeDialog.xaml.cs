/*
 * Code-behind of the purge dialog: the view model is stored as DataContext and also serves as the
 * tree's item source, and each of the three buttons forwards to ClearSelection, InvertSelection or
 * SelectAll on it.
 */
using System.Windows;
using Talrovel.Studio.CadApi.VectorDrawProvider.ViewModels.Dialogs.PurgeDialog;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Views.Dialogs;

public partial class PurgeDialog
{
    public PurgeDialog(PurgeDialogViewModel viewModel)
    {
        InitializeComponent();
        ViewModel = viewModel;
        // The view model itself is enumerable, and the tree lists its items directly.
        Tree.ItemsSource = ViewModel;
    }

    public PurgeDialogViewModel ViewModel
    {
        get => (PurgeDialogViewModel)DataContext;
        set => DataContext = value;
    }

    private void btnClearSelection_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.ClearSelection();
    }

    private void btnInvertSelection_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.InvertSelection();
    }

    private void btnSelectAll_Click(object sender, RoutedEventArgs e)
    {
        ViewModel.SelectAll();
    }
}
