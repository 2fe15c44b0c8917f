/*
 * Dialog view model of the drop-down selection (moved here from the Studio engine's standard
 * dialogs): the items to choose from, the chosen item, the window title and the combo box header.
 */
namespace Talrovel.Common.UiServices.ViewModels
{
    using System.Collections.Generic;
    using Talrovel.Ui.Wpf.ViewModels;

    /// <summary>
    /// Holds the state of a drop-down selection dialog in four independent properties that all
    /// start as null; nothing ties them together, so SelectedItem can be set to an object that is
    /// not in AvailableItems.
    /// </summary>
    public class ComboBoxSelectionViewModel : TalrovelDialogViewModel
    {
        private IEnumerable<object> availableItems;
        private object selectedItem;
        private string title;
        private string comboBoxHeader;

        public string Title
        {
            get
            {
                return this.title;
            }

            set
            {
                // Every setter raises change notification on each assignment, even when the new
                // value equals the stored one, so bound views refresh every time.
                this.title = value;
                this.OnPropertyChanged(nameof(this.Title));
            }
        }

        public string ComboBoxHeader
        {
            get
            {
                return this.comboBoxHeader;
            }

            set
            {
                this.comboBoxHeader = value;
                this.OnPropertyChanged(nameof(this.ComboBoxHeader));
            }
        }

        public IEnumerable<object> AvailableItems
        {
            get
            {
                return this.availableItems;
            }

            set
            {
                // The sequence reference is stored as given, and only replacing the whole sequence
                // raises a notification from this class.
                this.availableItems = value;
                this.OnPropertyChanged(nameof(this.AvailableItems));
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
                this.selectedItem = value;
                this.OnPropertyChanged(nameof(this.SelectedItem));
            }
        }
    }
}
