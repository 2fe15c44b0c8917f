/*
 * Project tree pane docked on the right and hidden in the default perspective. Copy puts the
 * selected document's file path on the Windows clipboard as a file drop list. Paste adds every
 * path in such a list to the selected folder. The pane shows itself whenever a project becomes
 * active and refuses to close while the project perspective is active.
 */
using System.Collections.Specialized;
using System.Windows.Input;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Ui.Wpf.Graphics;

namespace Talrovel.Studio.UI.WPF.Views.Intern
{
    [ToolViewBehaviorAttribute(PerspectiveId = "DefaultPerspective", IsForbidden = true)]
    [ToolViewBehaviorAttribute(AutoShow = true)]
    partial class ProjectExplorerView
    {
        private readonly IPerspectiveController _perspectiveController;

        public ProjectExplorerView(IPerspectiveController perspectiveController) : base(ViewDockingLocation.ToolRight, true)
        {
            _perspectiveController = perspectiveController;
            InitializeComponent();
            _ProjectTree.CheckBoxesVisibility = System.Windows.Visibility.Collapsed;
            Image = ImageHelper.CreateBitmapImageFromResource(this, @"Images/project_16.png");
            StudioEngine.Projects.ActiveProjectChanged += Projects_ActiveProjectChanged;
        }

        void Projects_ActiveProjectChanged(object sender, ProjectEventArgs e)
        {
            // The event also fires when the active project becomes null; then nothing happens and
            // the pane keeps its state.
            if (StudioEngine.Projects.ActiveProject != null)
                Show();
        }

        private void Paste_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_ProjectTree.SelectedItem is DocumentFolder folder)
            {
                // Paths are added in clipboard order, with one AddExisting call each.
                foreach (string dropPath in System.Windows.Forms.Clipboard.GetFileDropList())
                {
                    folder.Documents.AddExisting(dropPath);
                }
            }
        }
        private void Paste_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // When the selection is not a DocumentBase, CanExecute stays at its default of false.
            if (_ProjectTree.SelectedItem is DocumentBase documentBase)
            {
                e.CanExecute = documentBase is DocumentFolder && System.Windows.Forms.Clipboard.ContainsFileDropList();
            }
        }
        private void Copy_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (_ProjectTree.SelectedItem is DocumentBase documentBase)
            {
                System.Windows.Forms.Clipboard.SetFileDropList(new StringCollection { documentBase.FileName });
            }
        }
        private void Copy_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (_ProjectTree.SelectedItem is DocumentBase documentBase)
            {
                // Folders are never copied; only single documents are.
                e.CanExecute = !(documentBase is DocumentFolder);
            }
        }

        protected override void OnViewClosing(ref bool cancel)
        {
            base.OnViewClosing(ref cancel);
            // The base runs first. The pane is forced to stay open only when no earlier check has
            // already cancelled, and only in the project perspective.
            if (!cancel && _perspectiveController.ActivePerspective.Id == "ProjectPerspective")
                cancel = true;
        }
    }
}
