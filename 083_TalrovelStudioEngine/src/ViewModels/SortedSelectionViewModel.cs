/*
 * Drives a two-list selection dialog in which items move between a left list of unselected items
 * and a right list of selected items, where the right list keeps a user-defined order. Every item
 * is wrapped in a SelectableItem in one internal list; a flag decides which side it is on and an
 * integer priority orders both sides. The move methods read the items highlighted in each list box
 * from two public lists, change flags or priorities, then call NotifyListsChanged, which refreshes
 * both list properties, every command's can-execute state and the SelectionChanged event. Commands
 * must hold all six commands before any move, since that notification dereferences each of them.
 */
namespace Talrovel.Studio.Engine.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Ui.Wpf.Commands;

    /// <summary>
    /// </summary>
    public class SortedSelectionViewModel : DialogViewModel
    {
        /// <summary>
        /// </summary>
        private string _NotSelectedItemsTitle;

        /// <summary>
        /// </summary>
        private string _SelectedItemsTitle;

        /// <summary>
        /// </summary>
        private SortedSelectionCommands _Commands;

        /// <summary>
        /// The _ left list box selection selected items
        /// </summary>
        public List<object> _LeftListBoxSelectedItems;

        /// <summary>
        /// The _ right list box selection selected items
        /// </summary>
        public List<object> _RightListBoxSelectedItems;

        /// <summary>
        /// </summary>
        private List<SelectableItem> _InternalList;

        /// <summary>
        /// </summary>
        public string NotSelectedItemsTitle
        {
            get
            {
                return _NotSelectedItemsTitle;
            }
            set
            {
                _NotSelectedItemsTitle = value;
                OnPropertyChanged("NotSelectedItemsTitle");
            }
        }

        /// <summary>
        /// </summary>
        public string SelectedItemsTitle
        {
            get
            {
                return _SelectedItemsTitle;
            }
            set
            {
                _SelectedItemsTitle = value;
                OnPropertyChanged("SelectedItemsTitle");
            }
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public IEnumerable<object> AvailableItems
        {
            get
            {
                // Returns every wrapped item in internal list order, selected or not.
                return _InternalList.Select(i => i.Item);
            }
            set
            {
                // Replacing the list drops all selection state: every new wrapper starts
                // unselected with priority 0.
                _InternalList = new List<SelectableItem>(from i in value
                              select new SelectableItem { Item = i });
            }
        }

        /// <summary>
        /// Gets or sets the commands.
        /// </summary>
        /// <value> The commands. </value>
        public SortedSelectionCommands Commands
        {
            get
            {
                return _Commands;
            }
            set
            {
                _Commands = value;
            }
        }

        /// <summary>
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        ///   Sets the items.
        /// </summary>
        /// <param name="allItems"> All items. </param>
        /// <param name="selectedItems"> The selected items. </param>
        public void SetItems(IEnumerable<object> allItems, IEnumerable<object> selectedItems)
        {
            // Rebuilds the wrappers from allItems, then marks each selected item and numbers them
            // 0, 1, 2 in the order given, which becomes the initial order of the right list.
            _InternalList = new List<SelectableItem>(from j in allItems

                          select new SelectableItem { Item = j });

            int counter = 0;
            foreach (object i in selectedItems)
            {
                // Matches by reference equality on object; an entry of selectedItems missing from
                // allItems makes First throw InvalidOperationException, and a repeated entry is
                // marked again and takes the later counter value.
                SelectableItem item = _InternalList.First(j => j.Item == i);
                item.IsSelected = true;
                item.Priority = counter++;
            }
        }

        /// <summary>
        /// </summary>
        public IEnumerable<object> SelectedItems
        {
            get
            {
                // OrderBy is a stable sort, so items with equal priority keep their internal list
                // order.
                return _InternalList.Where(i => i.IsSelected).OrderBy(i => i.Priority).Select(i => i.Item);
            }
        }

        /// <summary>
        /// </summary>
        public IEnumerable<object> NotSelectedItems
        {
            get
            {
                // Items moved left keep their last priority, so on this side they sort by that
                // leftover value, with ties in internal list order.
                return _InternalList.Where(i => !i.IsSelected).OrderBy(i => i.Priority).Select(i => i.Item);
            }
        }

        /// <summary>
        /// Called when [selection changed].
        /// </summary>
        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                // Handlers receive null as the event arguments.
                SelectionChanged(this, null);
            }
        }

        /// <summary>
        /// </summary>
        private void AllItemsLeft()
        {
            foreach (SelectableItem i in _InternalList)
            {
                // Only the flags change; every item keeps its priority.
                i.IsSelected = false;
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        private bool CanAllItemsLeft()
        {
            // Always true, so the command stays enabled; the same holds for every Can method in
            // this class.
            return true;
        }

        /// <summary>
        /// </summary>
        private void AllItemsRight()
        {
            foreach (SelectableItem i in _InternalList)
            {
                // Unlike ItemRight this assigns no new priorities, so the right list orders items
                // by whatever priorities they already carry, with ties in internal list order.
                i.IsSelected = true;
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        private bool CanAllItemsRight()
        {
            return true;
        }

        /// <summary>
        /// </summary>
        public void ItemLeft()
        {
            // Returns without notifying when no right-hand highlight list has been supplied.
            if (_RightListBoxSelectedItems == null)
            {
                return;
            }

            foreach (object item in _RightListBoxSelectedItems.ToList())
            {
                // Only the flag changes and the item keeps its priority; an item not found in the
                // internal list makes First throw.
                _InternalList.First(i => i.Item == item).IsSelected = false;
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public bool CanItemLeft()
        {
            return true;
        }

        /// <summary>
        /// </summary>
        public void ItemRight()
        {
            if (_LeftListBoxSelectedItems == null)
            {
                return;
            }

            foreach (object item in _LeftListBoxSelectedItems.ToList())
            {
                SelectableItem selectable = _InternalList.First(i => i.Item == item);
                // Items already on the right are skipped so their position stays the same.
                if (!selectable.IsSelected)
                {
                    // Appends to the end of the right list: with selected priorities 0, 1 and 3
                    // the new item gets 4, and with none selected DefaultIfEmpty(-1) gives 0. Each
                    // item in this loop is numbered after the one before it, because the query
                    // already sees that one as selected.
                    selectable.Priority = _InternalList.Where(i => i.IsSelected).Select(i => i.Priority).DefaultIfEmpty(-1).Max() + 1;
                    selectable.IsSelected = true;
                }
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public bool CanItemRight()
        {
            return true;
        }

        /// <summary>
        /// </summary>
        private void ItemUp()
        {
            if (_RightListBoxSelectedItems == null)
            {
                return;
            }

            foreach (object item in _RightListBoxSelectedItems.ToList())
            {
                // The order is rebuilt on every pass because the previous swap changed priorities.
                List<object> orderedItems = SelectedItems.ToList();
                int index = IndexOf(orderedItems, item);
                // Index 0 means the item is already first and -1 that it is not selected; either
                // way break ends the loop, so highlighted items later in the list are not moved
                // either.
                if (index <= 0)
                {
                    break;
                }

                object itemBefore = orderedItems[index - 1];
                // Example: with order A, B, C and highlights B then C, B swaps with A giving B, A,
                // C, then C swaps with A giving B, C, A.
                SwapPriorities(itemBefore, item);
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <param name="upper"> The upper. </param>
        /// <param name="lower"> The lower. </param>
        private void SwapPriorities(object upper, object lower)
        {
            // Single throws unless each item occurs exactly once in the internal list; exchanging
            // the two values moves the items past each other in SelectedItems.
            int priority = _InternalList.Single(i => i.Item == upper).Priority;
            _InternalList.Single(i => i.Item == upper).Priority = _InternalList.Single(i => i.Item == lower).Priority;
            _InternalList.Single(i => i.Item == lower).Priority = priority;
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        private bool CanItemUp()
        {
            return true;
        }

        /// <summary>
        /// </summary>
        private void ItemDown()
        {
            if (_RightListBoxSelectedItems == null)
            {
                return;
            }

            foreach (object item in _RightListBoxSelectedItems.ToList())
            {
                List<object> orderedItems = SelectedItems.ToList();
                int index = IndexOf(orderedItems, item);
                // Ends the whole loop at the last item or at an unselected one, as ItemUp does at
                // the top.
                if (index < 0 || index == orderedItems.Count - 1)
                {
                    break;
                }

                object itemAfter = orderedItems[index + 1];
                // Highlights are handled in the order of the highlight list: with order A, B, C
                // and highlights A then B, A swaps with B giving B, A, C, and B then swaps with A
                // giving A, B, C again.
                SwapPriorities(itemAfter, item);
            }

            NotifyListsChanged();
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        private bool CanItemDown()
        {
            return true;
        }

        /// <summary>
        /// </summary>
        public void NotifyListsChanged()
        {
            OnPropertyChanged("SelectedItems");
            OnPropertyChanged("NotSelectedItems");
            // Throws NullReferenceException if Commands or any of its six commands is null.
            _Commands.MoveAllItemsLeftCommand.RaiseCanExecuteChanged();
            _Commands.MoveAllItemsRightCommand.RaiseCanExecuteChanged();
            _Commands.MoveItemLeftCommand.RaiseCanExecuteChanged();
            _Commands.MoveItemRightCommand.RaiseCanExecuteChanged();
            _Commands.MoveItemUpCommand.RaiseCanExecuteChanged();
            _Commands.MoveItemDownCommand.RaiseCanExecuteChanged();
            // SelectionChanged is raised last, after the list and command notifications.
            OnSelectionChanged();
        }

        /// <summary>
        /// </summary>
        /// <param name="source"> The source. </param>
        /// <param name="value"> The value. </param>
        /// <returns> </returns>
        private static int IndexOf(IEnumerable<object> source, object value)
        {
            int index = 0;
            foreach (object item in source)
            {
                // Compares references, the same matching the lambdas in this class use to find
                // items.
                if (item == value)
                {
                    return index;
                }

                index++;
            }

            // -1 signals absence, which ItemUp and ItemDown treat as a reason to stop.
            return -1;
        }

        #region Nested Type: SelectableItem

        /// <summary>
        /// </summary>
        public class SelectableItem
        {
            /// <summary>
            /// </summary>
            private object _Item;

            /// <summary>
            /// </summary>
            private bool _IsSelected;

            /// <summary>
            /// </summary>
            private int _Priority;

            /// <summary>
            /// </summary>
            internal object Item
            {
                get
                {
                    return _Item;
                }
                set
                {
                    _Item = value;
                }
            }

            /// <summary>
            /// </summary>
            internal bool IsSelected
            {
                get
                {
                    return _IsSelected;
                }
                set
                {
                    _IsSelected = value;
                }
            }

            /// <summary>
            /// </summary>
            internal int Priority
            {
                get
                {
                    // Priority orders items within a side and is only numbered in sequence by
                    // SetItems and ItemRight; every other wrapper starts at 0.
                    return _Priority;
                }
                set
                {
                    _Priority = value;
                }
            }
        }

        #endregion
    }
}
