using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    public class PickerViewModel<TDataType> : PickerViewModel
    {
        public PickerViewModel(Func<IEnumerable<TDataType>> getAvailableItems,
            Func<TDataType> getProperty,
            Action<TDataType> setProperty,
            Func<bool> getIsUserValue,
            Func<bool> getIsEditingEnabled = null,
            Func<object, IEnumerable<object>, object> getItemSelectionEditorFactory = null,
            bool canSelectItem = true, string displayMemberPath = null)
            : base(() => getAvailableItems().Cast<object>(),
                () => getProperty(),
                obj => setProperty((TDataType) obj),
                getIsUserValue,
                getItemSelectionEditorFactory,
                getIsEditingEnabled,
                null, canSelectItem, displayMemberPath)
        {
        }
    }

    /// <summary>
    /// Untyped base for all pickers; the value, the item list and the editors are supplied as
    /// delegates so the grid can bind to any property.
    /// </summary>
    public abstract class PickerViewModel
    {
        private IEnumerable<object> _availableItemsCache;

        public IEnumerable<object> AvailableItemsCache
        {
            get
            {
                // The item list is fetched once on first access and then reused; call
                // ClearAvailableItemsCache when the source can change, or stale items stay
                // visible.
                if (_availableItemsCache == null) _availableItemsCache = GetAvailableItems();
                return _availableItemsCache;
            }
            set { _availableItemsCache = value; }
        }

        public void ClearAvailableItemsCache()
        {
            _availableItemsCache = null;
        }

        /// <summary>
        /// Setze auf false, wenn der angezeigte Wert nicht veränderlich sein soll (z.B. einige Rohrkonfigurationen) 
        /// </summary>
        public bool CanSelectItem { get; set; } = true;
        
        protected PickerViewModel()
        {
        }
        
        /// <summary>
        /// Ein mit dem Kontextmenü des Kombinationsfelds auswählbarer Wert.
        /// Der Wert wird entweder komplett aus den vordefinierten Werten ausgesucht
        /// oder man wählt eine Vorlage aus, deren Eigenschaften beliebig verändert werden können.
        /// </summary>
        /// <param name="getProperty">Abfrage der zuletzt verwendeten oder ausgewählten Bedingungsinformation</param>
        /// <param name="setProperty">Setzen der ausgewählten Bedingungsinformation</param>
        /// <param name="itemSelectionEditorFactory">Liefert zusätzliche Viewmodels im Untermenü des Kontextkombinationsfelds</param>
        /// <param name="getIsUserValue">Liefert eine Abfrage ob der Inhalt übernommen werden darf oder intern vorgegeben ist:
        ///                              getIsUserValue()==true gibt Änderung des Inhalts frei.
        /// </param>
        /// <param name="canSelectItem">Alle Einträge in der Kollektion availableItems können ausgewählt werden (true, Standard)</param>
        protected PickerViewModel(Func<IEnumerable<object>> getAvailableItems,
            Func<object> getProperty,
            Action<object> setProperty,
            Func<bool> getIsUserValue,
            Func<object, IEnumerable<object>, object> itemSelectionEditorFactory,
            Func<bool> getIsEditingEnabled,
            Action<object, IEnumerable<BasisPropertyEditorViewModel>> onSetValueInSelectedViewModels,
            bool canSelectItem, string displayMemberPath)
        {
            GetAvailableItems = getAvailableItems;
            GetProperty = getProperty;
            SetProperty = setProperty;
            GetIsUserValue = getIsUserValue;
            ItemSelectionEditorFactory = itemSelectionEditorFactory;
            GetIsEditingEnabled = getIsEditingEnabled;
            OnSetValueInSelectedViewModels = onSetValueInSelectedViewModels;
            CanSelectItem = canSelectItem;
            DisplayMemberPath = displayMemberPath;
        }

        public Func<IEnumerable<object>> GetAvailableItems { get; set; }

        public Func<object> GetProperty { get; set; }
        public Action<object> SetProperty { get; set; }

        /// <summary>
        /// Liefert eine Abfrage ob der Inhalt übernommen werden darf oder intern vorgegeben ist:
        /// getIsUserValue()==true gibt Änderung des Inhalts durch den Anwender frei.
        /// </summary>
        public Func<bool> GetIsUserValue { get; set; }

        public Func<object, IEnumerable<object>, object> ItemSelectionEditorFactory { get; set; }
        
        /// <summary>
        /// Bestimmt ob der Benutzer den Wert editieren darf.
        /// GetIsEditingEnabled == null || GetIsEditingEnabled()
        /// </summary>
        public Func<bool> GetIsEditingEnabled { get; set; }

        /// <summary>
        /// wird gesetzt, wenn eine Kollektion von BauteilKonfigurationen gemeinsam bearbeitet wird,
        /// die Änderungen einer Konfiguration an alle anderen GEMEINSAM setzt.
        /// </summary>
        public Action<object, IEnumerable<BasisPropertyEditorViewModel>> OnSetValueInSelectedViewModels { get; set; }

        /// <summary>
        /// Only stored here; this class itself never reads it.
        /// </summary>
        public bool CanAvailableItemsVary { get; set; }

        public string DisplayMemberPath { get; set; }

        public override string ToString()
        {
            return GetProperty()?.ToString() ?? "";
        }

        public override bool Equals(object obj)
        {
            // Pickers of different concrete types are never equal, even when their current values
            // match.
            if (obj == null || GetType() != obj.GetType())
                return false;

            var otherObject = (PickerViewModel) obj;
            var value1 = GetProperty();
            var value2 = otherObject.GetProperty();
            // Two pickers count as equal when their current values are equal, so equality can
            // change whenever the bound property changes.
            if (value1 == null && value2 == null) return true;
            return value1 != null && value1.Equals(value2);
        }

        public override int GetHashCode()
        {
            // The hash is taken from the current value, so a picker used as a dictionary key
            // becomes unreachable after its value changes.
            if (GetProperty == null)
                throw new InvalidOperationException(
                    $"GetProperty muss initialisiert werden bevor GetHashCode zum ersten Mal aufgerufen wird.");
            var getPropertyResult = GetProperty();
            if (getPropertyResult == null) return 0;
            return getPropertyResult.GetHashCode();
        }
    }
}
