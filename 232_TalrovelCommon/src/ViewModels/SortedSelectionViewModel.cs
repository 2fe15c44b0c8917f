/*
 * Backs a two-list dialog for choosing items and ordering the chosen ones. One internal list keeps
 * every item with a selected flag and a priority. The chosen list shows selected items ordered by
 * priority, and the other list shows the rest in their original order. The six commands read the
 * highlighted items in LeftListBoxSelectedItems and RightListBoxSelectedItems and change flags or
 * priorities. Each change ends in NotifyListsChanged, so both lists are re-read and
 * SelectionChanged fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Common.ViewModels;

public class SortedSelectionViewModel : TalrovelDialogViewModel
{
  /// <summary>
  /// These hold the highlighted items of the available and chosen lists; the move commands and
  /// their Can checks act on them.
  /// </summary>
  public List<object> LeftListBoxSelectedItems;
  public List<object> RightListBoxSelectedItems;

  private List<SelectableItem> _internalList;

  public SortedSelectionViewModel(IEnumerable<object> availableItems, IEnumerable<object> preSelectedItems = null)
  {
    Commands = new SortedSelectionCommands
    {
      MoveAllItemsLeftCommand = new DelegateCommand(AllItemsLeft, CanAllItemsLeft),
      MoveAllItemsRightCommand = new DelegateCommand(AllItemsRight, CanAllItemsRight),
      MoveItemLeftCommand = new DelegateCommand(ItemLeft, CanItemLeft),
      MoveItemRightCommand = new DelegateCommand(ItemRight, CanItemRight),
      MoveItemUpCommand = new DelegateCommand(ItemUp, CanItemUp),
      MoveItemDownCommand = new DelegateCommand(ItemDown, CanItemDown)
    };

    LeftListBoxSelectedItems = new List<object>();
    RightListBoxSelectedItems = new List<object>();
    NotSelectedItemsTitle = "Verfügbar:";
    SelectedItemsTitle = "Ausgewählt:";
    SetItems(availableItems, preSelectedItems ?? []);
  }

  public event EventHandler SelectionChanged;

  /// <summary>
  /// Assigning replaces all items and clears every selection.
  /// </summary>
  public IEnumerable<object> AvailableItems
  {
    get => _internalList.Select(i => i.Item);
    set => SetItems(value, []);
  }

  public SortedSelectionCommands Commands { get; set; }

  /// <summary>
  /// Materialized as an array in the original item order.
  /// </summary>
  public IEnumerable<object> NotSelectedItems => _internalList.Where(item => !item.IsSelected).Select(item => item.Item).ToArray();

  public string NotSelectedItemsTitle { get; set; }

  /// <summary>
  /// Re-evaluated on each read, so it reflects the current priorities.
  /// </summary>
  public IEnumerable<object> SelectedItems => GetSelectedItems().Select(item => item.Item);

  public string SelectedItemsTitle { get; set; }

  public bool CanItemLeft()
  {
    return RightListBoxSelectedItems.Any();
  }

  public bool CanItemRight()
  {
    return LeftListBoxSelectedItems.Any();
  }

  /// <summary>
  /// Items are matched by reference. They keep their old priority, which is overwritten if they are
  /// chosen again.
  /// </summary>
  public void ItemLeft()
  {
    foreach (var item in RightListBoxSelectedItems)
    {
      _internalList.Find(i => i.Item == item).IsSelected = false;
    }

    NotifyListsChanged();
  }

  public void ItemRight()
  {
    foreach (var item in LeftListBoxSelectedItems)
    {
      var itemSelected = _internalList.Find(i => i.Item == item);
      // Each item is appended after the current highest priority, in highlight order, and
      // CleanUpPriorities then renumbers from 1. For example, priorities 1 and 2 plus two moved
      // items give 3 and 4.
      itemSelected.Priority = GetNextPriority();
      itemSelected.IsSelected = true;
    }

    CleanUpPriorities();
    NotifyListsChanged();
  }

  public void NotifyListsChanged()
  {
    OnPropertyChanged("NotSelectedItems");
    OnPropertyChanged("SelectedItems");
    OnSelectionChanged();
  }

  public void SetItems(IEnumerable<object> allItems, IEnumerable<object> selectedItems)
  {
    _internalList = [];
    LeftListBoxSelectedItems.Clear();
    RightListBoxSelectedItems.Clear();
    var items = allItems.ToArray();
    var list = selectedItems.ToList();

    foreach (var item in items)
    {
      var listIndex = list.IndexOf(item);
      // The priority is the item's position in the preselected list, starting at 0, so the
      // preselection order is kept. Unselected items get -1, and preselected items missing from
      // allItems are ignored. Matching here uses Equals, unlike the reference matches in the move
      // methods.
      _internalList.Add(new SelectableItem { Item = item, IsSelected = listIndex != -1, Priority = listIndex });
    }

    NotifyListsChanged();
  }

  private static int IndexOf(IEnumerable<object> source, object value)
  {
    var i = 0;
    var comparer = EqualityComparer<object>.Default;
    foreach (var e in source)
    {
      if (comparer.Equals(e, value))
      {
        return i;
      }

      ++i;
    }

    return -1;
  }

  private void AllItemsLeft()
  {
    _internalList.ForEach(item => { item.IsSelected = false; });
    NotifyListsChanged();
  }

  private void AllItemsRight()
  {
    foreach (var item in _internalList.Where(item => !item.IsSelected))
    {
      item.Priority = GetNextPriority();
      item.IsSelected = true;
    }

    CleanUpPriorities();
    NotifyListsChanged();
  }

  private bool CanAllItemsLeft()
  {
    return SelectedItems != null && SelectedItems.Any();
  }

  private bool CanAllItemsRight()
  {
    return NotSelectedItems != null && NotSelectedItems.Any();
  }

  /// <summary>
  /// Only a single highlighted chosen item can move. Otherwise maxPosition equals the count and the
  /// check fails.
  /// </summary>
  private bool CanItemDown()
  {
    var maxPosition = SelectedItems.Count();
    if (RightListBoxSelectedItems.Count == 1)
    {
      maxPosition = IndexOf(SelectedItems, RightListBoxSelectedItems.First());
    }

    return maxPosition < SelectedItems.Count() - 1;
  }

  private bool CanItemUp()
  {
    var minPosition = 0;
    if (RightListBoxSelectedItems.Count == 1)
    {
      minPosition = IndexOf(SelectedItems, RightListBoxSelectedItems.First());
    }

    return minPosition > 0;
  }

  /// <summary>
  /// Renumbers the selected items 1..n in their current order, closing any gaps.
  /// </summary>
  private void CleanUpPriorities()
  {
    var selectedItems = GetSelectedItems();
    var position = 1;
    foreach (var item in selectedItems)
    {
      item.Priority = position++;
    }
  }

  /// <summary>
  /// Returns 1 when nothing is selected, otherwise one above the highest selected priority.
  /// </summary>
  private int GetNextPriority()
  {
    var selectedItems = _internalList.Where(i => i.IsSelected).ToArray();
    if (!selectedItems.Any())
    {
      return 1;
    }

    return selectedItems.Max(i => i.Priority) + 1;
  }

  private IEnumerable<SelectableItem> GetSelectedItems()
  {
    return _internalList.Where(item => item.IsSelected).OrderBy(item => item.Priority).ToArray();
  }

  private void ItemDown()
  {
    // Relies on CanItemDown having confirmed a single highlighted item that has a successor.
    var currentPosition = IndexOf(SelectedItems, RightListBoxSelectedItems.First());
    var nextItem = SelectedItems.ElementAt(currentPosition + 1);
    SwapPriorities(RightListBoxSelectedItems.First(), nextItem);
    NotifyListsChanged();
  }

  private void ItemUp()
  {
    // Mirrors ItemDown, swapping with the previous chosen item.
    var currentPosition = IndexOf(SelectedItems, RightListBoxSelectedItems.First());
    var nextItem = SelectedItems.ElementAt(currentPosition - 1);
    SwapPriorities(nextItem, RightListBoxSelectedItems.First());
    NotifyListsChanged();
  }

  private void OnSelectionChanged()
  {
    SelectionChanged?.Invoke(this, EventArgs.Empty);
  }

  /// <summary>
  /// Exchanges the two items' priorities, found by reference, which swaps their places in
  /// SelectedItems.
  /// </summary>
  private void SwapPriorities(object upper, object lower)
  {
    var upperItem = _internalList.Find(x => x.Item == upper);
    var lowerItem = _internalList.Find(x => x.Item == lower);
    var tempPriority = upperItem.Priority;
    upperItem.Priority = lowerItem.Priority;
    lowerItem.Priority = tempPriority;
  }

  public class SelectableItem
  {
    internal bool IsSelected { get; set; }

    internal object Item { get; set; }

    internal int Priority { get; set; }
  }
}
