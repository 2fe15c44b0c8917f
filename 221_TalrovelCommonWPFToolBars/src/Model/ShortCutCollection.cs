/*
 * Keeps a list of shortcuts in which each key combination and each tool id appears at most once,
 * and resolves a key gesture or key event to the toolbar control that ToolBarService.Instance has
 * registered under the shortcut's tool id. Changes to the inner observable list are passed on as
 * this collection's own CollectionChanged events, with the wrapper as sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Common.WPF.ToolBars.Services;
using Talrovel.Common.WPF.ToolBars.Views.ToolBarControls;

namespace Talrovel.Common.WPF.ToolBars.Model
{
  public class ShortCutCollection : IEnumerable<ShortCut>, INotifyCollectionChanged
  {
    private readonly ObservableCollection<ShortCut> _shortcuts = new ObservableCollection<ShortCut>();

    public event NotifyCollectionChangedEventHandler CollectionChanged;

    public ShortCutCollection()
    {
      _shortcuts.CollectionChanged += _shortcuts_CollectionChanged;
    }


    /// <summary>
    /// Rejects a shortcut whose exact key and modifiers or whose tool id is already in use, so
    /// lookups can use SingleOrDefault. For example, adding Ctrl+S for a second tool, or
    /// Ctrl+Shift+S for a tool that already has Ctrl+S, throws InvalidOperationException.
    /// </summary>
    public void Add(ShortCut shortCut)
    {
      if (HasConfictWithExistingShortCut(shortCut))
        throw new InvalidOperationException("Der ShortCut kann nicht hinzugefügt werden, da er im Konflikt mit einem Existierenden Shortcut steht.");

      _shortcuts.Add(shortCut);
    }

    /// <summary>
    /// Removing a shortcut that is not in the list does nothing and raises no change event.
    /// </summary>
    public void Remove(ShortCut shortCut)
    {
      _shortcuts.Remove(shortCut);
    }

    public bool ShortCutExists(KeyGesture keyGesture)
    {
      return ShortCutExists(keyGesture.Key, keyGesture.Modifiers);
    }

    public bool ShortCutExists(Key key, ModifierKeys modifiers)
    {
      return GetShortCut(key, modifiers) != null;
    }

    public bool ShortCutExists(string toolId)
    {
      return _shortcuts.Where(item => item.ToolId == toolId).Any();
    }

    /// <summary>
    /// A conflict on either side is enough. Gestures are compared by exact Key and Modifiers
    /// equality, so Ctrl+S and Ctrl+Shift+S do not conflict.
    /// </summary>
    public bool HasConfictWithExistingShortCut(ShortCut shortcut)
    {
      return ShortCutExists(shortcut.KeyGesture) || ShortCutExists(shortcut.ToolId);
    }

    public ToolBarControl GetToolbarControl(KeyGesture keyGesture)
    {
      return GetToolbarControl(keyGesture.Key, keyGesture.Modifiers);
    }

    public ToolBarControl GetToolbarControl(Key key, ModifierKeys modifiers)
    {
      ShortCut shortCutFound = GetShortCut(key, modifiers);

      if (shortCutFound == null)
        return null;

      return GetToolbarControl(shortCutFound);
    }

    /// <summary>
    /// The ContainsKey check makes an unregistered tool id return null instead of reaching the
    /// indexer.
    /// </summary>
    public ToolBarControl GetToolbarControl(ShortCut shortcut)
    {
      if (ToolBarService.Instance.ToolBarControls.ContainsKey(shortcut.ToolId) == false)
        return null;

      return ToolBarService.Instance.ToolBarControls[shortcut.ToolId];
    }

    /// <summary>
    /// Unlike the Key/Modifiers overload, this one lets KeyGesture.Matches test the incoming key
    /// event against each stored gesture.
    /// </summary>
    public ToolBarControl GetToolbarControl(KeyEventArgs e)
    {
      ShortCut shortCutFound = _shortcuts.Where(item => item.KeyGesture.Matches(null, e))
                                         .SingleOrDefault();

      if (shortCutFound == null)
        return null;

      return GetToolbarControl(shortCutFound);
    }

    public ShortCut GetShortCut(Key key, ModifierKeys modifiers)
    {
      return _shortcuts.Where(item => item.KeyGesture.Key == key && item.KeyGesture.Modifiers == modifiers)
                       .SingleOrDefault();

    }

    public ShortCut GetShortCut(string toolId)
    {
      return _shortcuts.Where(item => item.ToolId == toolId)
                       .SingleOrDefault();
    }

    /// <summary>
    /// Re-raises the inner collection's event with this wrapper as sender, so listeners never see
    /// the private ObservableCollection.
    /// </summary>
    private void _shortcuts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (CollectionChanged != null) CollectionChanged(this, e);
    }

    public IEnumerator<ShortCut> GetEnumerator()
    {
      return _shortcuts.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _shortcuts.GetEnumerator();
    }
  }
}
