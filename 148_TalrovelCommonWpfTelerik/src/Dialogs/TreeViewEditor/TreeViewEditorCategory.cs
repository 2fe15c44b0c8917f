/*
 * Tree node for the settings editor that holds a label, child categories and item view models, and
 * raises change notification for each property. Items merges both lists into one
 * CompositeCollection, so a hierarchical template can show subcategories followed by items under
 * one node.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Data;
using Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs.TreeViewEditor
{
    /// <summary>
    /// Stellt eine Category dar, die für die Liste mit Optionen genutzt wird
    /// </summary>
    internal class TreeViewEditorCategory : INotifyPropertyChanged
    {
        private string _bezeichnung;
        public string Bezeichnung
        {
            get => _bezeichnung;
            set
            {
                _bezeichnung = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A new CompositeCollection is built on every read from the collections current at that
        /// moment. Replacing SubCategories or the item list raises a change only for those
        /// properties, not for Items.
        /// </summary>
        public CompositeCollection Items => new CompositeCollection()
        {
            new CollectionContainer() {Collection = SubCategories},
            new CollectionContainer() {Collection = TreeViewEditorTreeItemViewModels}
        };

        private ObservableCollection<TreeViewEditorTreeItemViewModel> _treeViewEditorTreeItemViewModels;
        public ObservableCollection<TreeViewEditorTreeItemViewModel> TreeViewEditorTreeItemViewModels
        {
            get => _treeViewEditorTreeItemViewModels;
            set
            {
                _treeViewEditorTreeItemViewModels = value;
                OnPropertyChanged();
            }

        }

        private ObservableCollection<TreeViewEditorCategory> _subCategories;
        public ObservableCollection<TreeViewEditorCategory> SubCategories
        {
            get => _subCategories;
            set
            {
                _subCategories = value;
                OnPropertyChanged();
            }
        }

        #region Constructor
        /// <summary>
        /// Both lists start out empty rather than null, so Items wraps a null collection only if a
        /// setter assigns null.
        /// </summary>
        public TreeViewEditorCategory()
        {
            SubCategories = new ObservableCollection<TreeViewEditorCategory>();
            TreeViewEditorTreeItemViewModels = new ObservableCollection<TreeViewEditorTreeItemViewModel>();
        }
        #endregion

        #region OnPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shows the label in plain-text displays; returns null while no label is set.
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters call this without
        /// arguments.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
