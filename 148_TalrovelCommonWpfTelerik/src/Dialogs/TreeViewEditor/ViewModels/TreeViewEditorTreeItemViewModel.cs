/*
 * One leaf of the editor's navigation tree: it stands for a panel entry, and the tree control
 * matches selections through the panel view model it carries.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels
{
    public class TreeViewEditorTreeItemViewModel
    {
        public TreeViewEditorPanelViewModel TreeViewEditorPanelViewModel { get; set; }

        public IValidatable PanelViewModel => TreeViewEditorPanelViewModel?.PanelViewModel;

        public string Name => TreeViewEditorPanelViewModel?.Name;

        public override string ToString() => Name;
    }
}
