/*
 * Base view model for a dialog that navigates between settings panels. InitTreeItemsFromViewModels
 * turns attributed panel view models into ordered tree entries, and the tree control reports the
 * chosen entry through SelectedTreeItem. OK is allowed only while every panel is valid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels
{
    public abstract class TreeViewDialogViewModel : TalrovelDialogViewModel
    {
        private bool _sindOptionalePanelsSichtbar;
        private IEnumerable<TreeViewEditorPanelViewModel> _treeItems;
        private TreeViewEditorPanelViewModel _selectedTreeItem;

        public Action ExpandAction { get; set; }
        public string Header { get; set; }
        public ImageSource Image { get; set; }
        public IEnumerable<IValidatable> ViewModels { get; set; }
        public IEnumerable<TreeViewEditorPanelViewModel> TreeItems
        {
            get { return _treeItems; }
            set
            {
                if (!ReferenceEquals(_treeItems, value))
                {
                    _treeItems = value;
                    OnPropertyChanged();
                }
            }
        }
        public virtual TreeViewEditorPanelViewModel SelectedTreeItem
        {
            get { return _selectedTreeItem; }
            set
            {
                if (!ReferenceEquals(_selectedTreeItem, value))
                {
                    _selectedTreeItem = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// True for an empty list; otherwise every panel's own IsValid must hold.
        /// </summary>
        public override bool IsValid => TreeItems.Any() ? TreeItems.All(item => item.PanelViewModel.IsValid) : true;

        protected override bool CanOk()
        {
            return base.CanOk() && IsValid;
        }

        public void InitTreeItemsFromViewModels(IEnumerable<IValidatable> viewModels)
        {
            // Each view model's concrete type must carry exactly one TreeViewEditorItemAttribute,
            // because Single throws otherwise and the attribute is not inherited. Sorting uses the
            // integer priority before it becomes a string, so 2 comes before 10, and equal
            // priorities keep their input order. Entries created here are never optional.
            TreeViewEditorPanelViewModel[] treeItems = viewModels
                                                       .Select(viewModel => new {viewModel, attrib = viewModel.GetType().GetCustomAttributes(true).OfType<TreeViewEditorItemAttribute>().Single()})
                                                       .OrderBy(c => c.attrib.Priority)
                                                       .Select(c => new TreeViewEditorPanelViewModel(c.attrib.Category, c.attrib.Name, c.attrib.Description, c.attrib.Priority, c.viewModel))
                                                       .ToArray();
            TreeItems = treeItems;
        }
        public virtual bool SindOptionalePanelsSichtbar
        {
            get { return _sindOptionalePanelsSichtbar; }
            set
            {
                // Every assignment rebuilds the tree through ExpandAction, even when the value is
                // unchanged; before the tree control has set ExpandAction its first build reads the
                // value.
                _sindOptionalePanelsSichtbar = value;
                ExpandAction?.Invoke();
                OnPropertyChanged();
            }
        }
        public bool SindOptionalePanelsEinblendbar { get; set; }
    }
}
