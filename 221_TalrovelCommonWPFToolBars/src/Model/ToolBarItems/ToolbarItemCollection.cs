/*
 * Models a nested toolbar layout in which each collection is itself a ToolBarItem holding an
 * ordered, observable list of child items, such as further collections, placeholders and
 * separators. Child collections point back to their parent through ParentCollection, which
 * FullName, hierarchy invalidation and cloning rely on; the copy, load, create and merge paths set
 * it. Changes to the list are re-raised as this object's own CollectionChanged. Renames and new
 * sub-collections send MenuList and HierarchyChanged notifications up the parent chain. Items can
 * be added by control ID through the ToolBarService registry, kept sorted by OrderID or merged by
 * name, and the whole tree round-trips through XElement.
 */
#region Using Directives

using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;
using Talrovel.Ui.Wpf.Commands;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;

using System.Xml.Linq;

#endregion

namespace Talrovel.Common.WPF.ToolBars.Model.ToolBarItems
{
	/// <summary>
	/// XAML content placed inside the element goes into Items. Enumeration and Count cover only
	/// direct children, so MenuList is the way to reach nested collections.
	/// </summary>
	[System.Windows.Markup.ContentProperty("Items")]
	public class ToolbarItemCollection : ToolBarItem, IEnumerable<ToolBarItem>, INotifyCollectionChanged
    {
        #region Private Fields

        /// <summary>
        /// Backing list for the direct children. Both constructors subscribe to its
        /// CollectionChanged and re-raise it as this object's event.
        /// </summary>
        private ObservableCollection<ToolBarItem> _toolBarItems = new ObservableCollection<ToolBarItem>();

        /// <summary>
        /// New collections start expanded. LoadFromXElement only overwrites this value when the
        /// expanded attribute is present.
        /// </summary>
        private bool _isExpanded = true;

        private bool _useLargeButtons;

        private bool _useLargeButtonsOnWrapPanel;

        private bool _useSmallButtons;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Copy constructor that clones each child in order. Cloned sub-collections are re-parented
        /// to this new collection, so FullName and invalidation walk the copy rather than the
        /// source tree.
        /// </summary>
        public ToolbarItemCollection(ToolbarItemCollection obj) : base(obj)
        {
            _toolBarItems.CollectionChanged +=
                _toolBarItems_CollectionChanged;
            EditCommand = new DelegateCommand(editItemCollection);
            _isExpanded = obj._isExpanded;
            _useLargeButtons = obj._useLargeButtons;
            _useLargeButtonsOnWrapPanel = obj._useLargeButtonsOnWrapPanel;
            _useSmallButtons = obj._useSmallButtons;
            foreach (ToolBarItem toolBarItem in obj._toolBarItems)
            {
                ToolBarItem toolBarItemClone = toolBarItem.Clone();
                if (toolBarItemClone is ToolbarItemCollection)
                {
                    ((ToolbarItemCollection)toolBarItemClone).ParentCollection = this;
                }
                _toolBarItems.Add(toolBarItemClone);
            }
        }

        /// <summary>
        /// Wires up the list forwarding and creates EditCommand, which opens the toolbar editor for
        /// this collection through ToolBarService.
        /// </summary>
        public ToolbarItemCollection()
        {
            _toolBarItems.CollectionChanged +=
                _toolBarItems_CollectionChanged;
            EditCommand = new DelegateCommand(editItemCollection);
        }

        #endregion Public Constructors

        #region Public Events

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event EventHandler HierarchyChanged;

        #endregion Public Events

        #region Public Properties

        public int Count
        {
            get { return _toolBarItems.Count; }
        }

        public override string DisplayName
        {
            get
            {
                return base.DisplayName;
            }
            set
            {
                // Renaming changes the FullName of this collection and of every nested one, so the
                // hierarchy is invalidated to refresh MenuList bindings up to the root.
                base.DisplayName = value;
                InvalidateToolBarHirachie();
            }
        }

        public ICommand EditCommand { get; private set; }

        /// <summary>
        /// Joins display names from the root down with " | ", so parent "Main" and child "Edit"
        /// give "Main | Edit". An ancestor chain whose FullName is empty adds no separator, so an
        /// unnamed root yields just "Edit". The value is recomputed on every read.
        /// </summary>
        public string FullName
        {
            get
            {
                string name = string.Empty;
                if (ParentCollection != null)
                {
                    string parentName = ParentCollection.FullName;
                    if (!string.IsNullOrEmpty(parentName))
                    {
                        name += parentName + " | ";
                    }
                }
                name += DisplayName;
                return name;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded == value)
                {
                    return;
                }
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public ObservableCollection<ToolBarItem> Items
        {
            get
            {
                return _toolBarItems;
            }
            set
            {
                if (_toolBarItems != null)
                {
                    _toolBarItems.CollectionChanged -= _toolBarItems_CollectionChanged;
                }
                _toolBarItems = value;
                if (_toolBarItems != null)
                {
                    _toolBarItems.CollectionChanged += _toolBarItems_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Lazy pre-order walk that yields this collection first, then each nested collection
        /// depth-first in list order, and skips non-collection items. If Main contains Edit (which
        /// contains Format) and then View, the order is Main, Edit, Format, View.
        /// </summary>
        public IEnumerable<ToolbarItemCollection> MenuList
        {
            get
            {
                yield return this;
                foreach (ToolBarItem item in this)
                {
                    if (item is ToolbarItemCollection)
                    {
                        foreach (ToolbarItemCollection toolbarItemCollection in ((ToolbarItemCollection)item).MenuList)
                        {
                            yield return toolbarItemCollection;
                        }
                    }
                }
            }
        }

        public ToolbarItemCollection ParentCollection { get; internal set; }

        public bool UseLargeButtons
        {
            get
            {
                return _useLargeButtons;
            }
            set
            {
                if (_useLargeButtons == value)
                {
                    return;
                }
                _useLargeButtons = value;
                OnPropertyChanged("UseLargeButtons");
            }
        }

        public bool UseLargeButtonsOnWrapPanel
        {
            get
            {
                return _useLargeButtonsOnWrapPanel;
            }
            set
            {
                if (_useLargeButtonsOnWrapPanel == value)
                {
                    return;
                }
                _useLargeButtonsOnWrapPanel = value;
                OnPropertyChanged("UseLargeButtonsOnWrapPanel");
            }
        }

        public bool UseSmallButtons
        {
            get
            {
                return _useSmallButtons;
            }
            set
            {
                if (_useSmallButtons == value)
                {
                    return;
                }
                _useSmallButtons = value;
                OnPropertyChanged("UseSmallButtons");
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Only IDs registered in ToolBarService.Instance.ToolBarControls are accepted, and unknown
        /// IDs are ignored silently. The stored item is a placeholder carrying just the ID, which
        /// is resolved on access through RelatedControl.
        /// </summary>
        public void AddToolBarControl(string id)
        {
            if (!ToolBarService.Instance.ToolBarControls.ContainsKey(id))
            {
                return;
            }

            _toolBarItems.Add(new ToolBarPlaceHolder { ID = id });
        }

        public IEnumerator<ToolBarItem> GetEnumerator() => _toolBarItems.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => _toolBarItems.GetEnumerator();

        /// <summary>
        /// Linear search over direct children only. Returns the first index whose ID matches, or -1
        /// when none does.
        /// </summary>
        public int IndexOfToolBarControl(string id)
        {
            for (int i = 0; i < _toolBarItems.Count; i++)
            {
                if (_toolBarItems[i].ID == id)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Applies the same registry check as AddToolBarControl. The index follows
        /// ObservableCollection.Insert rules, so it must lie between 0 and Count.
        /// </summary>
        public void InsertToolBarControl(int index, string id)
        {
            if (!ToolBarService.Instance.ToolBarControls.ContainsKey(id))
            {
                return;
            }

            _toolBarItems.Insert(index, new ToolBarPlaceHolder { ID = id });

        }

        /// <summary>
        /// The displayname and visible attributes must be present, because their Value is read
        /// directly. The expanded, usesmallbuttons, uselargebuttons and uselargebuttonsonwrappanel
        /// attributes are optional and keep their current values when absent. Only the exact text "true" counts as
        /// true.
        /// </summary>
        public override void LoadFromXElement(XElement element)
        {
            base.LoadFromXElement(element);
            DisplayName = element.Attribute("displayname").Value;
            IsVisible = element.Attribute("visible").Value == "true";
            if (element.Attribute("expanded") != null)
            {
                IsExpanded = element.Attribute("expanded").Value == "true";
            }
            if (element.Attribute("usesmallbuttons") != null)
            {
                UseSmallButtons = element.Attribute("usesmallbuttons").Value == "true";
            }
            if (element.Attribute("uselargebuttons") != null)
            {
                UseLargeButtons = element.Attribute("uselargebuttons").Value == "true";
            }
            if (element.Attribute("uselargebuttonsonwrappanel") != null)
            {
                UseLargeButtonsOnWrapPanel = element.Attribute("uselargebuttonsonwrappanel").Value == "true";
            }

            // Existing children are discarded first, so loading replaces the contents rather than
            // appending to them.
            _toolBarItems.Clear();

            string ns = typeof(ToolBarItem).Namespace;
            foreach (var xMenuItem in element.Elements())
            {
                Assembly assembly = GetType().Assembly;
                // Each child element's local name is taken as a type name in ToolBarItem's
                // namespace inside this assembly and matched case-insensitively. Element names
                // must therefore match item types there, and each created item then loads its own
                // attributes and children.
                string name = $"{ns}.{xMenuItem.Name.LocalName}";
                ToolBarItem item = (ToolBarItem)assembly.CreateInstance(name, true);
                item.LoadFromXElement(xMenuItem);
                ToolbarItemCollection menuItemCollection = item as ToolbarItemCollection;
                // Loaded sub-collections are re-parented so that FullName and invalidation work on
                // the new tree.
                if (menuItemCollection != null)
                {
                    menuItemCollection.ParentCollection = this;
                }
                _toolBarItems.Add(item);
            }
        }

        /// <summary>
        /// Booleans are written through XAttribute, which formats them as lowercase "true" or
        /// "false" and so matches the exact "true" comparison in LoadFromXElement. Children are
        /// appended in list order, so their order survives the round trip.
        /// </summary>
        public override XElement ToXElement()
        {
            XElement xItem = base.ToXElement();
            xItem.Add(new XAttribute("displayname", DisplayName));
            xItem.Add(new XAttribute("visible", IsVisible));
            xItem.Add(new XAttribute("expanded", IsExpanded));
            xItem.Add(new XAttribute("usesmallbuttons", UseSmallButtons));
            xItem.Add(new XAttribute("uselargebuttons", UseLargeButtons));
            xItem.Add(new XAttribute("uselargebuttonsonwrappanel", UseLargeButtonsOnWrapPanel));

            foreach (ToolBarItem item in _toolBarItems)
            {
                xItem.Add(item.ToXElement());
            }

            return xItem;
        }

        #endregion Public Methods

        #region Internal Methods

        /// <summary>
        /// Keeps the list sorted by OrderID. It appends when the list is empty or the new OrderID
        /// exceeds the last one; otherwise it scans from the front to the first item whose OrderID
        /// is not smaller. With OrderIDs 1, 3, 5, adding 4 stops at index 2 and gives 1, 3, 4, 5,
        /// while adding another 3 stops at index 1, ahead of the existing 3. The scan is only
        /// reached when the last OrderID is at least the new one, so it stops by the last index.
        /// </summary>
        internal void AddToolBarItem(ToolBarItem item)
        {
            if (!_toolBarItems.Any() || _toolBarItems.Last().OrderID < item.OrderID)
            {
                _toolBarItems.Add(item);
                return;
            }

            int i = 0;
            while (i <= _toolBarItems.Count && item.OrderID > _toolBarItems[i].OrderID)
            {
                i++;
            }
            _toolBarItems.Insert(i, item);
        }

        internal void Clear()
        {
            _toolBarItems.Clear();
        }

        /// <summary>
        /// The new sub-collection is appended at the end regardless of OrderID. The hierarchy is
        /// then invalidated so MenuList and FullName consumers see it.
        /// </summary>
        internal ToolbarItemCollection CreateSubCollection(string name)
        {
            ToolbarItemCollection collection = new ToolbarItemCollection
            {
                ParentCollection = this,
                DisplayName = name
            };
            _toolBarItems.Add(collection);
            InvalidateToolBarHirachie();
            return collection;
        }

        internal int IndexOf(ToolBarItem item)
        {
            return _toolBarItems.IndexOf(item);
        }

        internal void Insert(int index, ToolBarItem item)
        {
            _toolBarItems.Insert(index, item);
        }

        /// <summary>
        /// Raises the MenuList change here, recurses to the parent, and only then raises
        /// HierarchyChanged, so ancestors report HierarchyChanged before this collection does. The
        /// recursion ends at the root, whose ParentCollection is null.
        /// </summary>
        internal void InvalidateToolBarHirachie()
        {
            OnPropertyChanged("MenuList");
            if (ParentCollection != null)
            {
                ParentCollection.InvalidateToolBarHirachie();
            }
            OnHierarchyChanged();
        }

        /// <summary>
        /// Plain items are inserted in OrderID order. A collection whose DisplayName matches the
        /// first such direct child, with Perspectives equal under ==, is merged by recursing into
        /// each of its children; otherwise it is inserted whole by OrderID. For example, merging an
        /// incoming "Edit" into a list that already holds "Edit" adds the incoming children to the
        /// existing one instead of creating a second "Edit".
        /// </summary>
        internal void MergeToolBarItem(ToolBarItem item)
        {
            ToolbarItemCollection itemCollection = item as ToolbarItemCollection;
            if (itemCollection == null)
            {
                AddToolBarItem(item);
                return;
            }
            itemCollection.ParentCollection = this;

            var existingCollection = _toolBarItems.Where(col => col is ToolbarItemCollection
                && col.DisplayName == item.DisplayName).Cast<ToolbarItemCollection>().FirstOrDefault();

            if (existingCollection != null
                && existingCollection.Perspectives == item.Perspectives)
            {
                foreach (ToolBarItem childItem in itemCollection)
                {
                    existingCollection.MergeToolBarItem(childItem);
                }
            }
            else
            {
                AddToolBarItem(itemCollection);
            }
        }

        /// <summary>
        /// SingleOrDefault throws when more than one direct child has the ID. When none matches,
        /// null is passed on and nothing is removed.
        /// </summary>
        internal void RemoveToolBarItem(string id)
        {
            ToolBarItem item = _toolBarItems.Where(i => i.ID == id).SingleOrDefault();
            RemoveToolBarItem(item);
        }

        internal void RemoveToolBarItem(ToolBarItem item)
        {
            _toolBarItems.Remove(item);
        }

        #endregion Internal Methods

        #region Protected Methods

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (CollectionChanged != null)
            {
                CollectionChanged.Invoke(this, e);
            }
        }

        protected void OnHierarchyChanged()
        {
            if (HierarchyChanged != null)
            {
                HierarchyChanged.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Re-raises changes of the direct list with this collection as the sender. Changes inside
        /// nested collections are not forwarded here.
        /// </summary>
        private void _toolBarItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e);
        }

        private void editItemCollection()
        {
            ToolBarService.Instance.ShowToolBarEditor(this);
        }
        #endregion Private Methods
    }
}
