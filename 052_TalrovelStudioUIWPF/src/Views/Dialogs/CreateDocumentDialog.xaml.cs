/*
 * Code-behind for a document-creation dialog. A folder picked in the folder browser is written to
 * the view model's ParentFolder, and the document-type list and name box are enabled only while a
 * folder is set. Double-clicking a document type runs the view model's OkCommand.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs;

/// <summary>
/// Interaction logic for CreateDocumentDialog.xaml
/// </summary>
public partial class CreateDocumentDialog : TalrovelDialog
{
    /// <summary>
    /// default Kontruktor
    /// </summary>
	public CreateDocumentDialog()
    {
        InitializeComponent();
    }

	public CreateDocumentDialog(CreateDocumentViewModel viewModel)
        : this()
    {
       this.DataContext = viewModel;
    }

    public CreateDocumentViewModel ViewModel
    {
        get { return (CreateDocumentViewModel) this.DataContext; }
    }

    private void lbDocumentTypes_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
        // The command runs directly with a null parameter; CanExecute is not consulted here.
        ViewModel.OkCommand.Execute(null);
    }

    private void FolderBrowser_SelectedFolderChanged(object sender, EventArgs e)
    {
        ViewModel.ParentFolder = FolderBrowser.SelectedFolder;

        RefreshDialogState();
    }

    private void RefreshDialogState()
    {
        // Both controls follow ParentFolder: a null folder disables them. This method runs only
        // after a folder change, so this code does not set their state before the first change.
        LbDocumentTypes.IsEnabled = ViewModel.ParentFolder != null;
        TbName.IsEnabled = ViewModel.ParentFolder != null;
    }
}
