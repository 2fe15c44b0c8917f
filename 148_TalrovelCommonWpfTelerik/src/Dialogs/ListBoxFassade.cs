/*
 * Implements IListBoxSelectionDialog. Each call builds a ListBoxViewModel, shows a fresh
 * ListBoxDialog taken from a factory and, once the modal dialog returns, reads the selection back
 * from the view model. A dialog that is cancelled or closed, with result false or null, yields
 * null rather than an empty selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.UiServices.ViewModels;

namespace Talrovel.Common.WpfTelerik.Dialogs
{
    public class ListBoxFassade : IListBoxSelectionDialog
    {
        private readonly Func<Dialogs.ListBoxDialog> _listBoxDialogFactory;

        /// <summary>
        /// Every factory call creates a new dialog and, if a resource dictionary is given, merges
        /// it into that dialog's resources, so one instance can serve repeated selections.
        /// </summary>
        public static IListBoxSelectionDialog Create(ResourceDictionary resourceDictionaryToMerge = null)
        {
            return new ListBoxFassade(() =>
            {
                var listBoxDialog = new Dialogs.ListBoxDialog();

                if (resourceDictionaryToMerge != null)
                {
                    listBoxDialog.Resources.MergedDictionaries.Add(resourceDictionaryToMerge);
                }

                return listBoxDialog;
            });
        }

        public ListBoxFassade(Func<Dialogs.ListBoxDialog> listBoxDialogFactory)
        {
            _listBoxDialogFactory = listBoxDialogFactory;
        }

        public T SelectSingle<T>(IEnumerable<T> objectsToChooseFrom, string title, string listBoxHeader = null) where T : class
        {
            var vm = new ListBoxViewModel(objectsToChooseFrom, title, listBoxHeader)
            {
                AllowMultipleSelection = false
            };

            var result = _listBoxDialogFactory().ShowDialog(vm).GetValueOrDefault();

            if ( !result )
                return default(T);

            // A selected item that is not a T also gives null.
            return vm.SelectedItem as T;
        }

        public IEnumerable<T> SelectMultiple<T>(IEnumerable<T> objectsToChooseFrom, string title, string listBoxHeader = null) where T : class
        {
            var vm = new ListBoxViewModel(objectsToChooseFrom, title, listBoxHeader)
            {
                AllowMultipleSelection = true
            };

            var result = _listBoxDialogFactory().ShowDialog(vm).GetValueOrDefault();

            if (!result)
                return null;

            // The cast is lazy, so an element that is not a T throws only when the sequence is
            // enumerated.
            return vm.SelectedItems.Cast<T>();
        }
    }
}
