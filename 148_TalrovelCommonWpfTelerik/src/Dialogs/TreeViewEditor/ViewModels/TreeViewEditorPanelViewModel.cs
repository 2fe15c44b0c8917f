/*
 * Holds one navigation entry: the texts shown in the tree, the priority as text, and the panel
 * view model it stands for, whose reference identity the tree control uses to match selections.
 */
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels
{
    public class TreeViewEditorPanelViewModel 
    {
        public TreeViewEditorPanelViewModel(string category, string name, string description, string priority, IValidatable panelViewModel, bool istOptionalesPanel)
        {
            Category = category;
            Name = name;
            Description = description;
            Priority = priority;
            PanelViewModel = panelViewModel;
            IstOptionalesPanel = istOptionalesPanel;
        }
        /// <summary>
        /// Stores the priority as its decimal text and always marks the panel as not optional.
        /// </summary>
        public TreeViewEditorPanelViewModel(string category, string name, string description, int priority, IValidatable panelViewModel) : this(category, name, description,
                                                                                                                                               priority.ToString(), panelViewModel, false)
        {
        }
        public string Category { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Priority { get; set; }
        public IValidatable PanelViewModel { get; set; }

        /// <summary>
        /// Fixed at construction; the tree control leaves out entries with this set while optional
        /// panels are hidden.
        /// </summary>
        public bool IstOptionalesPanel { get; }
    }
}
