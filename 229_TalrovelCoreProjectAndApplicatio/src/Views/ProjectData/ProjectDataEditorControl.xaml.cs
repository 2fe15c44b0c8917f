using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ProjectData;

namespace Talrovel.Core.ProjectAndApplicationData.UI.Views.ProjectData
{
    /// <summary>
    /// The cover sheet (ProjektDeckblatt) editor of ProjectDataEditor as a control to embed, as in the create-project
    /// wizard. Its data context is the hosting page's view model, which hands in ProjektDeckblatt,
    /// VerfügbareSortimente and ProgramDataPath; the tree-view editor works on a ProjektDeckblattViewModel made from them.
    /// </summary>
    public partial class ProjectDataEditorControl : UserControl
    {
        private ProjektDeckblattViewModel _viewModel;

        public ProjectDataEditorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// False until a cover sheet is being edited; then true while every page of the editor is valid.
        /// </summary>
        public bool IsValid => _viewModel?.IsValid ?? false;

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            dynamic source = e.NewValue;
            ProjektDeckblatt projectData = source?.ProjektDeckblatt;
            // A new project has no postal code yet, so it may be edited.
            _viewModel = projectData == null
                ? null
                : ProjectDataEditor.CreateViewModel(projectData, (string[])source.VerfügbareSortimente, (string)source.ProgramDataPath, true);
            EditorControl.DataContext = _viewModel;
        }
    }
}
