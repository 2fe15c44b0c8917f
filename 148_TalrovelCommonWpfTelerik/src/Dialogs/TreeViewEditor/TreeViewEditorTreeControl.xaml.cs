/*
 * Builds and drives the navigation tree of a settings dialog. When the TreeItems dependency
 * property changes and a dialog view model is the DataContext, each panel's category and name are
 * joined into a backslash path and inserted recursively into the Categories collection that the
 * RadTreeView binds to. Optional panels are skipped unless the view model shows them. The control
 * hands the view model an ExpandAction that clears and rebuilds the tree, and it writes the user's
 * choice back to the view model's SelectedTreeItem. After every build it reselects the current
 * panel or, failing that, the first entry.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor
{
    /// <summary>
    /// Interaktionslogik für TreeViewEditorTreeControl.xaml
    /// </summary>
    internal partial class TreeViewEditorTreeControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Changes run through the static callback, which forwards to the instance method that
        /// builds the tree.
        /// </summary>
        public static readonly DependencyProperty TreeItemsProperty = DependencyProperty.Register(nameof(TreeItems), typeof(IEnumerable<TreeViewEditorPanelViewModel>), typeof(TreeViewEditorTreeControl),
                                                                                                 new PropertyMetadata(OnTreeItemsChangedCallBack));

        private ObservableCollection<TreeViewEditorCategory> _categories;

        private TreeViewDialogViewModel _viewModel;

        public TreeViewEditorTreeControl()
        {
            // Created before InitializeComponent so the XAML binding and AddItem always find a
            // collection. Add and Clear on it reach the tree directly, while replacing the whole
            // collection is announced through PropertyChanged.
            Categories = new ObservableCollection<TreeViewEditorCategory>();
            InitializeComponent();
        }

        public ObservableCollection<TreeViewEditorCategory> Categories
        {
            get => _categories;
            set
            {
                _categories = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<TreeViewEditorPanelViewModel> TreeItems
        {
            get => (IEnumerable<TreeViewEditorPanelViewModel>)GetValue(TreeItemsProperty);
            set => SetValue(TreeItemsProperty, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private static void OnTreeItemsChangedCallBack(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
        {
            (dependencyObject as TreeViewEditorTreeControl)?.OnTreeItemsPropertyChanged();
        }
        protected virtual void OnTreeItemsPropertyChanged()
        {
            // The tree is built only once both a view model and items exist. The DataContext must
            // be a TreeViewDialogViewModel, or the cast throws.
            if (DataContext != null && TreeItems != null)
            {
                _viewModel = (TreeViewDialogViewModel)DataContext;
                // Stored on the view model so that toggling optional panels there can clear the
                // categories and run this build again with the new visibility.
                _viewModel.ExpandAction = () =>
                {
                    Categories.Clear();
                    OnTreeItemsPropertyChanged();
                };
                Categories.Clear();
                foreach (TreeViewEditorPanelViewModel panelViewModel in TreeItems)
                {
                    // Example: category "General" and name "Display" give ["General", "Display"],
                    // and a backslash inside the category adds nesting levels. The path always has
                    // at least two elements, so the first call never reaches the leaf case with a
                    // null category.
                    AddItem(
                            panelViewModel,
                            GetOptionenFullPath(panelViewModel).Split(new[] { "\\" }, StringSplitOptions.None).ToList(),
                            null);
                }
                PreselectFirstItem();
            }
        }

        private void AddItem(TreeViewEditorPanelViewModel treeItem, ICollection<string> pathElements, TreeViewEditorCategory categoryToAdd) 
        {
            // Optional panels are left out of the tree entirely while the view model hides them.
            if (treeItem.IstOptionalesPanel && !_viewModel.SindOptionalePanelsSichtbar)
            {
                return;
            }
            // With one element left, that element is the panel's name, so the item goes into the
            // category built so far.
            if (pathElements.Count() == 1)
            {
                AddTreeViewEditorTreeItem(categoryToAdd, treeItem);
                return;
            }

            TreeViewEditorCategory category = new TreeViewEditorCategory {Bezeichnung = pathElements.First()};

            // Removing the head consumes one level, and the same list is passed down the
            // recursion.
            pathElements.Remove(pathElements.First());
            if (categoryToAdd == null)
            {
                // Only top-level categories are matched by label, so panels that share a top-level
                // category end up under one node.
                TreeViewEditorCategory existingCategory = Categories.Where(cat => cat.Bezeichnung == category.Bezeichnung).FirstOrDefault();

                if (existingCategory == null)
                {
                    Categories.Add(category);
                }
                else
                {
                    AddItem(treeItem,
                            pathElements,
                            existingCategory);
                }
            }
            else
            {
                // Below the top level, subcategories are matched by label as well, so panels that
                // share a nested category end up under one node.
                TreeViewEditorCategory existingSubCategory = categoryToAdd.SubCategories.FirstOrDefault(cat => cat.Bezeichnung == category.Bezeichnung);
                if (existingSubCategory == null)
                {
                    categoryToAdd.SubCategories.Add(category);
                }
                else
                {
                    category = existingSubCategory;
                }
            }

            AddItem(treeItem,
                    pathElements,
                    category);
        }

        private void AddTreeViewEditorTreeItem(TreeViewEditorCategory category, TreeViewEditorPanelViewModel treeItem)
        {
            TreeViewEditorTreeItemViewModel tvEditorItemViewModel = new TreeViewEditorTreeItemViewModel {TreeViewEditorPanelViewModel = treeItem};

            category.TreeViewEditorTreeItemViewModels.Add(tvEditorItemViewModel);
        }

        private string GetOptionenFullPath(TreeViewEditorPanelViewModel treeItem)
        {
            return string.Join("\\", treeItem.Category, treeItem.Name);
        }

        private void RadTreeView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
            {
                return;
            }
            // A selected category node is not a tree item, so the cast yields null and the
            // selection is cleared. Otherwise the panel is found by reference, and SingleOrDefault
            // requires each panel view model to occur at most once in TreeItems.
            TreeViewEditorTreeItemViewModel option = e.AddedItems[0] as TreeViewEditorTreeItemViewModel;
            _viewModel.SelectedTreeItem = option == null ? null : TreeItems.SingleOrDefault(i => ReferenceEquals(i.PanelViewModel, option.PanelViewModel));
        }

        private void PreselectFirstItem()
        {
            if (_viewModel.SelectedTreeItem != null)
            {
                // An existing selection is restored by following its category path through the
                // nodes and then looking for its panel by reference.
                TreeViewEditorCategory category = FindCategory(_viewModel.SelectedTreeItem.Category);
                RadTreeView.SelectedItem = category?.TreeViewEditorTreeItemViewModels.SingleOrDefault(t => ReferenceEquals(_viewModel.SelectedTreeItem.PanelViewModel, t.PanelViewModel));
            }
            else
            {
                // Without a selection, the first direct item of the first top-level category is
                // chosen, and an empty tree selects nothing.
                TreeViewEditorCategory category = Categories.FirstOrDefault();
                RadTreeView.SelectedItem = category?.TreeViewEditorTreeItemViewModels.FirstOrDefault();
            }
        }

        private TreeViewEditorCategory FindCategory(string categoryPath)
        {
            IEnumerable<TreeViewEditorCategory> level = Categories;
            TreeViewEditorCategory category = null;
            foreach (string bezeichnung in (categoryPath ?? string.Empty).Split(new[] { "\\" }, StringSplitOptions.None))
            {
                category = level?.FirstOrDefault(c => c.Bezeichnung == bezeichnung);
                if (category == null)
                {
                    return null;
                }
                level = category.SubCategories;
            }
            return category;
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
