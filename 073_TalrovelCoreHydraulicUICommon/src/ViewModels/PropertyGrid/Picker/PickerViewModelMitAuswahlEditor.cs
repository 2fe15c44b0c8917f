using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    /// <summary>
    /// Ein mit dem Kontextmenü des Kombinationsfelds auswählbarer Wert.
    /// Der Wert wird entweder komplett aus den vordefinierten Werten ausgesucht
    /// oder man wählt eine Vorlage aus, deren Eigenschaften beliebig verändert werden können.
    /// </summary>
    /// <typeparam name="TDataType">Typ des Auswahlwerts</typeparam>
    /// <typeparam name="TSelectedItemViewModel">Der BasisPropertyEditorViewModel, der den Typ des endgültig ausgewählten Elements darstellt.</typeparam>
    public class PickerViewModelMitAuswahlEditor<TDataType, TSelectedItemViewModel> : PickerViewModel
    {
        /// <summary>
        /// Ein mit dem Kontextmenü des Kombinationsfelds auswählbarer Wert.
        /// Der Wert wird entweder komplett aus den vordefinierten Werten ausgesucht
        /// oder man wählt eine Vorlage aus, deren Eigenschaften beliebig verändert werden können.
        /// </summary>
        /// <param name="getAvailableItems">Verfügbare literale Werte</param>
        /// <param name="getProperty">Abfrage der zuletzt verwendeten oder ausgewählten Bedingungsinformation</param>
        /// <param name="setProperty">Setzen der ausgewählten Bedingungsinformation</param>
        /// <param name="itemSelectionEditorFactory">Liefert zusätzliche Viewmodels im Untermenü des Kontextkombinationsfelds</param>
        /// <param name="getIsUserValue">Liefert eine Abfrage ob der Inhalt übernommen werden darf oder intern vorgegeben ist:
        ///                              getIsUserValue()==true gibt Änderung des Inhalts frei.
        /// </param>
        /// <param name="canSelectItem">Alle Einträge in der Kollektion availableItems können ausgewählt werden (true, Standard)</param>
        /// <param name="displayMemberPath">Angebundene Eigeschaftsbezeichnung</param>
        public PickerViewModelMitAuswahlEditor(Func<IEnumerable<TDataType>> getAvailableItems,
            Func<TDataType> getProperty,
            Action<TDataType> setProperty,
            Func<bool> getIsUserValue,
            Func<TDataType, IEnumerable<TSelectedItemViewModel>, TDataType> itemSelectionEditorFactory,
            Func<bool> getIsEditingEnabled = null,
            Action<TDataType, IEnumerable<BasisPropertyEditorViewModel>> onSetValueInSelectedViewModels = null,
            bool canSelectItem = true, string displayMemberPath = null)
            : base(() => getAvailableItems().Cast<object>(),
                () => getProperty(),
                obj => setProperty((TDataType) obj),
                getIsUserValue,
                (obj, viewmodels) => itemSelectionEditorFactory((TDataType) obj, viewmodels.Cast<TSelectedItemViewModel>()),
                getIsEditingEnabled,
                (obj, viewmodels) => onSetValueInSelectedViewModels?.Invoke((TDataType)obj, viewmodels),
                canSelectItem, displayMemberPath)
        {
        }
    }
}
