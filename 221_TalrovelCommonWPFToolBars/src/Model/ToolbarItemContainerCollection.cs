/*
 * Generic observable container for ToolbarItemCollection items. It passes on changes of its inner
 * list with itself as sender. It raises PropertyChanged for MenuList whenever an item is added or
 * removed, the list is cleared, or an item reports a hierarchy change, so bindings read MenuList
 * again. MenuList is rebuilt lazily on each enumeration by flattening each item's own MenuList.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Talrovel.Common.WPF.ToolBars.Model.ToolBarItems;

namespace Talrovel.Common.WPF.ToolBars.Model
{
  public class ToolbarItemContainerCollection<T> : IEnumerable<T>, INotifyCollectionChanged, INotifyPropertyChanged where T : ToolbarItemCollection
  {
    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Protected so subclasses can iterate the raw list, as ToolBarCollection does in Activate and
    /// Deactivate.
    /// </summary>
    protected readonly ObservableCollection<T> _items = new ObservableCollection<T>();


    public IEnumerable<ToolbarItemCollection> MenuList
    {
      get
      {
        foreach (T toolBar in this)
        {
          // Null entries are skipped rather than dereferenced.
          if (toolBar != null)
            foreach (ToolbarItemCollection item in toolBar.MenuList)
            {
              yield return item;
            }
        }
      }
    }


    public ToolbarItemContainerCollection()
    {
      _items.CollectionChanged += _items_CollectionChanged;
    }


    public virtual void Add(T item)
    {
      _items.Add(item);
      // The hierarchy subscription is paired with the unsubscription in Remove, so removed items
      // no longer raise MenuList notifications.
      item.HierarchyChanged += item_HierarchyChanged;
      OnPropertyChanged("MenuList");
    }


    public virtual void Clear()
    {
      // Items are removed one at a time through the virtual Remove, so subclass overrides can
      // detach handlers and take toolbars out of trays. Clearing the ObservableCollection directly
      // would skip that.
      while (_items.Count > 0)
      {
        Remove(_items[0]);
      }
      OnPropertyChanged("MenuList");
    }


    public IEnumerator<T> GetEnumerator()
    {
      return _items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _items.GetEnumerator();
    }


    public virtual void Remove(T item)
    {
      item.HierarchyChanged -= item_HierarchyChanged;
      _items.Remove(item);
      OnPropertyChanged("MenuList");
    }

    private void _items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (CollectionChanged != null) CollectionChanged(this, e);
    }

    private void item_HierarchyChanged(object sender, System.EventArgs e)
    {
      OnPropertyChanged("MenuList");
    }


    /// <summary>
    /// Every call here passes "MenuList" explicitly, so the caller-name default is not used.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
