/*
 * Folder picker dialog bound to a FolderBrowserViewModel: ShowDialog sets the data context and the
 * tree's initial directory from the view model, and closing copies the tree's current path back to
 * SelectedDirectory.
 */
using System.ComponentModel;
using Talrovel.Studio.UI.WPF.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Studio.UI.WPF.Dialogs.StudioDialogs
{
    public partial class FolderBrowserDialog : TalrovelDialog
    {
        public FolderBrowserViewModel ViewModel { get; private set; }

        public FolderBrowserDialog()
        {
            InitializeComponent();
        }

        public FolderBrowserDialog(FolderBrowserViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        /// <summary>
        /// Needs the view-model constructor, because the parameterless one leaves ViewModel null.
        /// </summary>
        public bool? ShowDialog()
        {
            DataContext = ViewModel;
            myTreeView.InitialDirectory = ViewModel.InitialDirectory;
            return base.ShowDialog();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            ViewModel.SelectedDirectory = myTreeView.Path;
            base.OnClosing(e);
        }
    }
}
