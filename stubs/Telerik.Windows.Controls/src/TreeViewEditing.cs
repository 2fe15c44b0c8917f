// Stand-in for Telerik UI for WPF: the tree view's in-place edit events (PreviewEdited, Edited) and the data item
// of a tree view item. The stand-in tree has no edit box of its own; EndEdit raises the two events, and a handled
// PreviewEdited keeps the old value.
using System;
using System.Windows;

namespace Telerik.Windows.Controls
{
    public class RadTreeViewItemEditedEventArgs : RadRoutedEventArgs
    {
        public RadTreeViewItemEditedEventArgs(object newValue, object oldValue)
        {
            NewValue = newValue;
            OldValue = oldValue;
        }

        public object NewValue { get; }

        public object OldValue { get; }
    }

    public partial class RadTreeViewItem
    {
        /// <summary>The data item the container shows.</summary>
        public object Item => DataContext;
    }

    public partial class RadTreeView
    {
        public bool IsEditable { get; set; }

        public event EventHandler<RadTreeViewItemEditedEventArgs> PreviewEdited;

        public event EventHandler<RadTreeViewItemEditedEventArgs> Edited;

        /// <summary>Ends an edit of an item with its new value; returns false when a PreviewEdited handler refused it.</summary>
        public bool EndEdit(object newValue, object oldValue)
        {
            var preview = new RadTreeViewItemEditedEventArgs(newValue, oldValue);
            PreviewEdited?.Invoke(this, preview);
            if (preview.Handled)
            {
                return false;
            }
            Edited?.Invoke(this, new RadTreeViewItemEditedEventArgs(newValue, oldValue));
            return true;
        }
    }
}
