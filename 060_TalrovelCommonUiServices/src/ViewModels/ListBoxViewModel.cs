/*
 * Dialog view model of the list selection (moved here from the Studio engine's standard dialogs).
 * Each item stands in an ItemContainer: a single selection is the selected container's item, a
 * multiple selection the items whose containers are checked.
 */
namespace Talrovel.Common.UiServices.ViewModels
{
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Ui.Wpf.ViewModels;

    /// <summary>
    /// Wraps each offered object in its own ItemContainer, built once in the constructor. A single
    /// selection is kept in SelectedItemContainer and a multiple selection in each container's
    /// IsChecked flag. In this class both kinds of selection work the same whatever
    /// AllowMultipleSelection holds.
    /// </summary>
    public class ListBoxViewModel : TalrovelDialogViewModel
    {
        private readonly List<ItemContainer> _itemContainers;
        private bool allowMultipleSelection;
        private ItemContainer selectedItem;

        public ListBoxViewModel(IEnumerable<object> objectsToChooseFrom, string title, string listBoxHeader = null)
        {
            // The source is enumerated once here, so later changes to it are not seen. A null
            // source throws from Select, and duplicate objects each get a separate container.
            this._itemContainers = objectsToChooseFrom.Select(item => new ItemContainer(item)).ToList();
            this.Title = title;
            this.ListBoxHeader = listBoxHeader;
        }

        public string Title { get; }

        public string ListBoxHeader { get; }

        public bool AllowMultipleSelection
        {
            get
            {
                return this.allowMultipleSelection;
            }

            set
            {
                this.allowMultipleSelection = value;
                this.OnPropertyChanged(nameof(this.AllowMultipleSelection));
            }
        }

        public IEnumerable<object> AvailableItems
        {
            get
            {
                // Projects the containers back to the original objects in constructor order, each
                // time the property is read.
                return this._itemContainers.Select(i => i.Item);
            }
        }

        public IEnumerable<ItemContainer> ItemContainers
        {
            get
            {
                return this._itemContainers;
            }
        }

        public ItemContainer SelectedItemContainer
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                this.selectedItem = value;
                this.OnPropertyChanged(nameof(this.SelectedItemContainer));
            }
        }

        public object SelectedItem
        {
            get
            {
                return this.SelectedItemContainer != null ? this.SelectedItemContainer.Item : null;
            }

            set
            {
                // Picks the first container whose item equals the value under object.Equals. For
                // example, with items "a", "b", "a", setting "a" always selects the first
                // container. A value with no match clears the container selection to null, and
                // null matches a null item if the list has one.
                this.SelectedItemContainer = this._itemContainers.FirstOrDefault(itemcontainer => object.Equals(itemcontainer.Item, value));
            }
        }

        public IEnumerable<object> SelectedItems
        {
            get
            {
                // Lazy, so each enumeration reflects the check states at that moment, in list
                // order.
                return this._itemContainers
                    .Where(itemcontainer => itemcontainer.IsChecked)
                    .Select(itemcontainer => itemcontainer.Item); ;
            }
        }

        public T GetSelectedItem<T>() where T : class
        {
            object value = this.SelectedItem;
            // Returns null both when nothing is selected and when the selected item is not a T.
            return value as T;
        }

        public IEnumerable<T> GetSelectedItems<T>() where T : class
        {
            // A checked item that is not a T yields a null entry rather than being skipped, so the
            // count always equals the number of checked containers.
            IEnumerable<T> result = this._itemContainers
                .Where(itemcontainer => itemcontainer.IsChecked)
                .Select(itemcontainer => itemcontainer.Item as T);
            return result;
        }

        /// <summary>
        /// Pairs one offered object, fixed at construction, with a check flag whose setter raises
        /// no change notification.
        /// </summary>
        public class ItemContainer
        {
            private bool isChecked;
            private object item;

            public ItemContainer(object item)
            {
                this.Item = item;
            }

            public bool IsChecked
            {
                get
                {
                    return this.isChecked;
                }

                set
                {
                    this.isChecked = value;
                }
            }

            public object Item
            {
                get
                {
                    return this.item;
                }

                private set
                {
                    this.item = value;
                }
            }
        }
    }
}
