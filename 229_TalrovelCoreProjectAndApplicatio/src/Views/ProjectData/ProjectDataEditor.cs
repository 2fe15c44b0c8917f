/*
 * Opens a modal dialog that edits a ProjektDeckblatt. CreateViewModel wraps the given instance as
 * the model of a ProjektDeckblattViewModel, sets up its project-data and property-data pages, and
 * then builds the tree items. Show places that view model behind a TreeViewEditorControl and
 * reports whether the dialog ended with true.
 */
using System.Linq;
using System.Windows;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ProjectData
{
    /// <summary>
    /// Edits a project's cover sheet (ProjektDeckblatt) in the tree-view editor: one page per
    /// ProjektDatenContainerViewModel, all working on the given instance.
    /// </summary>
    public static class ProjectDataEditor
    {
        public static bool Show(ProjektDeckblatt projectData, string[] verfügbareSortimente, string programDataPath, bool canEditPostleitzahl)
        {
            var viewModel = CreateViewModel(projectData, verfügbareSortimente, programDataPath, canEditPostleitzahl);
            // Owner is null when no WPF application is running, and the dialog then has no owner
            // window.
            var dialog = new TalrovelDialog
            {
                Owner = Application.Current?.MainWindow,
                Content = new TreeViewEditorControl(),
                DataContext = viewModel
            };
            // ShowDialog returns a nullable bool, so a cancelled or closed dialog yields false.
            return dialog.ShowDialog() == true;
        }

        internal static ProjektDeckblattViewModel CreateViewModel(ProjektDeckblatt projectData, string[] verfügbareSortimente, string programDataPath, bool canEditPostleitzahl)
        {
            var viewModel = new ProjektDeckblattViewModel { Model = projectData };
            // Single throws unless there is exactly one page of each type. The assortments and
            // data path must be set before the tree items are built.
            viewModel.ViewModels.OfType<ProjektDatenViewModel>().Single().InitProjectAssortment(verfügbareSortimente, programDataPath);
            viewModel.ViewModels.OfType<LiegenschaftsDatenViewModel>().Single().CanEditPostleitzahl = canEditPostleitzahl;
            // This runs last so the tree reflects the pages as configured above.
            viewModel.InitTreeItemsFromViewModels(viewModel.ViewModels);
            return viewModel;
        }
    }
}
