/*
 * Code-behind for a save-as dialog. On load it preselects the active document's parent folder in
 * the folder tree. Each later folder change in the tree is copied into the view model's NewFolder.
 */
using System.Windows;
using Talrovel.Studio.Engine.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.UI.WPF.Views.Dialogs
{
	/// <summary>
	/// Interaktionslogik für SaveDocumentAsDialog.xaml
	/// </summary>
	public partial class SaveDocumentAsDialog : TalrovelDialog
	{
		private readonly IProjectServices _projectServices;
		/// <summary>
        /// default Kontruktor
        /// </summary>
		public SaveDocumentAsDialog()
		{
			InitializeComponent();
		}

		public SaveDocumentAsDialog(SaveDocumentAsViewModel viewModel, IProjectServices projectServices)
			: this()
		{
			_projectServices = projectServices;
			this.DataContext = viewModel;
		}

		public SaveDocumentAsViewModel ViewModel
		{
			get { return (SaveDocumentAsViewModel) this.DataContext; }
		}
		private void ProjectFolderTreeControl_SelectedFolderChanged(object sender, System.EventArgs e)
		{
			// Guards against the event arriving while _FolderTree is still null.
			if (_FolderTree != null)
			{
				ViewModel.NewFolder = this._FolderTree.SelectedFolder;
			}
		}

		private void DialogLoaded(object sender, RoutedEventArgs e)
		{
			// Requires _projectServices, ActiveProject and ActiveDocument to be non-null; only
			// ParentFolder is checked. After the parameterless constructor _projectServices is
			// null.
			if (_projectServices.ActiveProject.ActiveDocument.ParentFolder != null)
			{
				_FolderTree.SelectFolderItem(_projectServices.ActiveProject.ActiveDocument.ParentFolder);
			}
		}
	}
}
