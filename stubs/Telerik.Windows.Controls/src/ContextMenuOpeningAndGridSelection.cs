// Stand-in for Telerik UI for WPF: RadContextMenu's Opening event and the element that was clicked to
// open it, and RadGridView's SelectionChanged event with Telerik's event arguments.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public partial class RadContextMenu
    {
        private DependencyObject _clickedElement;

        /// <summary>
        /// Raised when the menu opens, before Opened; the handlers may still change its items.
        /// </summary>
        public event EventHandler<RadRoutedEventArgs> Opening;

        /// <summary>
        /// The nearest element of type T at the place where the menu's target was clicked, or null.
        /// </summary>
        public T GetClickedElement<T>() where T : DependencyObject
        {
            for (var current = _clickedElement; current != null; current = VisualTreeHelper.GetParent(current))
            {
                if (current is T found)
                {
                    return found;
                }
            }

            return null;
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            _clickedElement = PlacementTarget is UIElement target ? target.InputHitTest(Mouse.GetPosition(target)) as DependencyObject : null;
            Opening?.Invoke(this, new RadRoutedEventArgs());
            base.OnOpened(e);
        }
    }

    public partial class RadGridView
    {
        public new event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            SelectionChanged?.Invoke(this, new SelectionChangeEventArgs((IList)e.RemovedItems, (IList)e.AddedItems));
        }
    }
}

namespace Telerik.Windows.Controls
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class RadGridView
    {
        /// <summary>
        /// The selected rows as a list of objects (LINQ works on it); adding or removing selects or
        /// deselects the row.
        /// </summary>
        public new GridViewSelectedItems SelectedItems => new GridViewSelectedItems(base.SelectedItems);
    }

    public class GridViewSelectedItems : IList<object>, IList
    {
        private readonly IList _items;

        public GridViewSelectedItems(IList items)
        {
            _items = items;
        }

        public object this[int index] { get => _items[index]; set => _items[index] = value; }
        public int Count => _items.Count;
        public bool IsReadOnly => _items.IsReadOnly;
        public bool IsFixedSize => _items.IsFixedSize;
        public object SyncRoot => _items.SyncRoot;
        public bool IsSynchronized => _items.IsSynchronized;
        public void Add(object item) => _items.Add(item);
        int IList.Add(object value) => _items.Add(value);
        public void Clear() => _items.Clear();
        public bool Contains(object item) => _items.Contains(item);
        public void CopyTo(object[] array, int arrayIndex) => _items.CopyTo(array, arrayIndex);
        void ICollection.CopyTo(System.Array array, int index) => _items.CopyTo(array, index);
        public IEnumerator<object> GetEnumerator() => _items.Cast<object>().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
        public int IndexOf(object item) => _items.IndexOf(item);
        public void Insert(int index, object item) => _items.Insert(index, item);
        public bool Remove(object item)
        {
            var contained = _items.Contains(item);
            _items.Remove(item);
            return contained;
        }

        void IList.Remove(object value) => _items.Remove(value);
        public void RemoveAt(int index) => _items.RemoveAt(index);
    }
}
