/*
 * Implements ISelectionDialog with a drop-down dialog. It fills a ComboBoxSelectionViewModel with
 * the items, title, header and preselected item, shows it modally over the optional owner, and
 * returns the chosen item or null when the dialog is not confirmed.
 */
using System.Collections.Generic;
using System.Windows;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.UiServices.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs
{
    public class SelectionDialogImplementation: ISelectionDialog
    {
        public T SelectSingle<T>(IEnumerable<T> objectsToChooseFrom, string title = "Bitte wählen Sie", T selectedItem = null, string comboBoxHeader = null, Window owner = null) where T : class
        {
            var comboBoxDialog = new ComboBoxDialog(new ComboBoxSelectionViewModel
                {
                    Title = title,
                    ComboBoxHeader = comboBoxHeader ?? string.Empty,
                    AvailableItems = objectsToChooseFrom,
                    SelectedItem = selectedItem
                }
            );
            comboBoxDialog.Owner = owner;

            var result = comboBoxDialog.ShowDialog().GetValueOrDefault();

            if (!result)
                return default(T);

            // Reads the choice from the view model after the dialog has closed; an item of another
            // type becomes null.
            return comboBoxDialog.ViewModel.SelectedItem as T;
        }
    }
}
