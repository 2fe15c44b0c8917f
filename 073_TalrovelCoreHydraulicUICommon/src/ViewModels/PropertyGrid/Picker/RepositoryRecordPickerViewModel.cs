/*
 * Adapts a collection of repository records to the picker by wrapping each record in AuswahlItem.
 * This lets a missing value show as AuswahlItem.NullObjektAuswahlItem, and the picker's untyped
 * delegates convert between items and records. Available items are rebuilt from the repository
 * factory on each call of GetAvailableItems. The optional selection editor opens a repository
 * editor dialog preselected on the current record and returns the chosen record wrapped anew.
 * Initialize replaces the value delegates after construction, which the two-argument constructor
 * relies on since it is given no getter or setter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.ViewModels.Repository;
// ReSharper disable UnusedMember.Global

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    public class RepositoryRecordPickerViewModel<TRecordType> : PickerViewModel
    {
        public RepositoryRecordPickerViewModel(Func<ICollection<TRecordType>> repositoryFactory,
            Func<IObservableRepositoryEditorDialog<TRecordType>> itemSelectionEditorFactory)
            : this(repositoryFactory, itemSelectionEditorFactory, null, null, null, null, null)
        {
        }
        
        public static RepositoryRecordPickerViewModel<TRecordType> Create(Func<ICollection<TRecordType>> repositoryFactory,
            Func<IObservableRepositoryEditorDialog<TRecordType>> itemSelectionEditorFactory,
            Func<TRecordType> getProperty,
            Action<TRecordType> setProperty,
            Func<bool> getIsUserValue,
            Func<bool> getIsEditingEnabled = null)
                => new RepositoryRecordPickerViewModel<TRecordType>(repositoryFactory, itemSelectionEditorFactory,
                    getProperty, setProperty, getIsUserValue, getIsEditingEnabled, null);

        private RepositoryRecordPickerViewModel(Func<ICollection<TRecordType>> repositoryFactory,
            Func<IObservableRepositoryEditorDialog<TRecordType>> itemSelectionEditorFactory,
            Func<TRecordType> getProperty,
            Action<TRecordType> setProperty,
            Func<bool> getIsUserValue,
            Func<bool> getIsEditingEnabled = null,
            string displayMemberPath = null)
            : base(null, () => GetAuswahlItemProperty(getProperty),
                value => SetAuswahlItemProperty(setProperty, (AuswahlItem<TRecordType>) value),
                getIsUserValue, null, getIsEditingEnabled,
                null, true, displayMemberPath)
        {
            // Assigned here instead of in the base call because these lambdas call instance
            // methods, which a constructor initializer cannot reference.
            GetAvailableItems = () => GetRepositoryItems(repositoryFactory);
            // Without a dialog factory no selection editor is offered; the viewmodels argument is
            // ignored.
            ItemSelectionEditorFactory = itemSelectionEditorFactory == null
                ? null
                : (selectedItem, viewmodels) =>
                    EditAktuelleAuswahl(itemSelectionEditorFactory, (AuswahlItem<TRecordType>) selectedItem);
        }

        /// <summary>
        /// Ermöglicht die nachträgliche Initialisierung des Properties.
        /// </summary>
        public void Initialize(Func<TRecordType> getProperty,
            Action<TRecordType> setProperty,
            Func<bool> getIsUserValue)
        {
            GetProperty = () => GetAuswahlItemProperty(getProperty);
            SetProperty = value => SetAuswahlItemProperty(setProperty, (AuswahlItem<TRecordType>) value);
            GetIsUserValue = getIsUserValue;
        }

        // ---

        private static AuswahlItem<TRecordType> GetAuswahlItemProperty(Func<TRecordType> getPropertyFunc)
        {
            var item = getPropertyFunc();
            // A null record maps to the shared null item rather than to null, so the picker gets
            // an item to show.
            return item != null ? new AuswahlItem<TRecordType>(item) : AuswahlItem<TRecordType>.NullObjektAuswahlItem;
        }

        /// <summary>
        /// Setzt für this.SetProperty ein AuswahlItem.
        /// </summary>
        private static void SetAuswahlItemProperty(Action<TRecordType> setPropertyFunc,
            AuswahlItem<TRecordType> value)
        {
            // A null item stores the record type's default value, which is null for reference
            // types.
            if (value == null)
            {
                setPropertyFunc(default(TRecordType));
                return;
            }

            setPropertyFunc(value.Item);
        }

        private IEnumerable<AuswahlItem<TRecordType>> GetRepositoryItems(
            Func<ICollection<TRecordType>> recordTypeRepositoryFactory)
        {
            var items = new List<AuswahlItem<TRecordType>>();
            // The factory is called on every request; how often that happens depends on the base
            // class's AvailableItemsCache.
            foreach (var item in recordTypeRepositoryFactory())
            {
                items.Add(new AuswahlItem<TRecordType>(item));
            }
            
            return items;
        }

        // Zeigt einen Editor zur Bearbeitung des gerade aktuellen ausgewählten Bauteils.
       private AuswahlItem<TRecordType> EditAktuelleAuswahl(Func<IObservableRepositoryEditorDialog<TRecordType>>
                showEditorToSelectItemFactory,
            AuswahlItem<TRecordType> aktuellAusgewählt)
        {
            var editorDialog = showEditorToSelectItemFactory();

            if (editorDialog == null)
                return null;

            var selectCommand = editorDialog.ViewModel;
            // The dialog item equal to the current record is preselected, or nothing is selected
            // if no item matches.
            if (aktuellAusgewählt != null)
            {
                var ausgewähltesItem = aktuellAusgewählt.Item;
                selectCommand.SelectedItem =
                    selectCommand.Items.FirstOrDefault(ne => ne.Equals(ausgewähltesItem));
            }

            // Only a confirmed dialog with a selection yields a new item. Cancel, a dialog closed
            // without a result, or no selection returns null.
            if (editorDialog.ShowDialog() == true && selectCommand.SelectedItem != null)
            {
                return new AuswahlItem<TRecordType>(selectCommand.SelectedItem);
            }

            return null;
        }
    }
}
