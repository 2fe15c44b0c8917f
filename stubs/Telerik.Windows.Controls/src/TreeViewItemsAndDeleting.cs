// Stand-in for Telerik UI for WPF: the tree view item with its image sources, the tree view's ItemPrepared
// event and the grid's Deleting event, as the labeling dialogs use them.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A tree view item with an image for its collapsed and its expanded state.
    /// </summary>
    public partial class RadTreeViewItem : TreeViewItem
    {
        public object DefaultImageSrc { get; set; }

        public object ExpandedImageSrc { get; set; }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            ItemsControl owner = this;
            while (owner != null && !(owner is RadTreeView))
            {
                owner = ItemsControlFromItemContainer(owner);
            }

            (owner as RadTreeView)?.OnItemPrepared(element as RadTreeViewItem);
        }
    }

    public class RadTreeViewItemPreparedEventArgs : EventArgs
    {
        public RadTreeViewItemPreparedEventArgs(RadTreeViewItem preparedItem)
        {
            PreparedItem = preparedItem;
        }

        public RadTreeViewItem PreparedItem { get; }
    }

    public partial class RadTreeView
    {
        /// <summary>
        /// Raised for every item of the tree, at any depth, once its container is prepared.
        /// </summary>
        public event EventHandler<RadTreeViewItemPreparedEventArgs> ItemPrepared;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            OnItemPrepared(element as RadTreeViewItem);
        }

        internal void OnItemPrepared(RadTreeViewItem item)
        {
            if (item != null)
            {
                ItemPrepared?.Invoke(this, new RadTreeViewItemPreparedEventArgs(item));
            }
        }
    }

    public class GridViewDeletingEventArgs : EventArgs
    {
        public GridViewDeletingEventArgs(IEnumerable items)
        {
            Items = items;
        }

        public IEnumerable Items { get; }

        public bool Cancel { get; set; }
    }

    public partial class RadGridView
    {
        /// <summary>
        /// Raised before the selected rows are deleted; setting Cancel keeps them.
        /// </summary>
        public event EventHandler<GridViewDeletingEventArgs> Deleting;

        protected override void OnExecutedDelete(ExecutedRoutedEventArgs e)
        {
            var args = new GridViewDeletingEventArgs(new ArrayList(SelectedItems));
            Deleting?.Invoke(this, args);
            if (!args.Cancel)
            {
                base.OnExecutedDelete(e);
                RaiseDeleted(args.Items);
            }
        }
    }
}

namespace Telerik.Windows.Controls
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    public partial class RadTreeView
    {
        public void ExpandAll()
        {
            SetExpanded(Items, true);
        }

        public void CollapseAll()
        {
            SetExpanded(Items, false);
        }

        private static void SetExpanded(ItemCollection items, bool isExpanded)
        {
            foreach (var item in items.OfType<TreeViewItem>())
            {
                item.IsExpanded = isExpanded;
                SetExpanded(item.Items, isExpanded);
            }
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        /// <summary>
        /// All elements of type T below the element in the visual tree, depth first.
        /// </summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                if (child is T found)
                {
                    yield return found;
                }

                foreach (var descendant in child.ChildrenOfType<T>())
                {
                    yield return descendant;
                }
            }
        }
    }
}
