namespace Talrovel.Studio.Engine.ViewModels.StandardDialogs
{
    using System.Collections.Generic;

    public class ComboBoxSelectionViewModel : DialogViewModel
    {
        private IEnumerable<object> availableItems;
        private object selectedItem;

        public IEnumerable<object> AvailableItems
        {
            get
            {
                return this.availableItems;
            }

            set
            {
                this.SetField(ref this.availableItems, value, () => this.AvailableItems);
            }
        }

        public object SelectedItem
        {
            get
            {
                return this.selectedItem;
            }

            set
            {
                this.SetField(ref this.selectedItem, value, () => this.SelectedItem);
            }
        }
    }
}
