/*
 * Builds a string-valued picker for a KvWert that offers no literal items and edits the value as
 * text through KvWertM3HGlobalizer. A calculation dialog is reachable from the picker's selection
 * editor. The Create factory wraps the caller's getter and setter into the delegates the base
 * picker needs, and applies the editing-enabled check to each text write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    public class KvsWertPickerViewModel : PickerViewModelMitAuswahlEditor<string, BauteilMitDatanormInfosPropertyEditorViewModel>
    {
        public static KvsWertPickerViewModel Create(Func<KvWert?> getKvWert, Action<KvWert?> setKvWert,
            Func<KvWert?, KvWert?> showKvWertBerechnungsDialog,
            Func<bool> getIsEditingEnabled = null, Func<bool> getIsUserValue = null)
        {
            var wert = new KvWertM3HGlobalizer(getKvWert, setKvWert);
            // A missing getIsEditingEnabled means editing is always allowed.
            Func<bool> isEditingAllowed = () => getIsEditingEnabled == null || getIsEditingEnabled();

            return new KvsWertPickerViewModel(Enumerable.Empty<string>,
                () => wert.StringValue,
                (value) =>
                {
                    if (isEditingAllowed())
                    {
                        wert.StringValue = (value);
                    }
                },
                () =>
                {
                    var allowEditing = isEditingAllowed();
                    // The value counts as a user value only while editing is allowed. In that case
                    // an explicit getIsUserValue decides; without one, any non-null KvWert counts.
                    return allowEditing &&
                           (getIsUserValue != null && getIsUserValue() || getIsUserValue == null && getKvWert() != null);
                },
                (selectedItem, viewModels) =>
                {
                    var ausgegangenVon = getKvWert();
                    // The dialog starts from the current value. A null result means cancel: the
                    // value is left unchanged and null goes back to the picker.
                    var neuerKvWertAusBerechnung = showKvWertBerechnungsDialog(ausgegangenVon);
                    if (neuerKvWertAusBerechnung != null)
                    {
                        setKvWert(neuerKvWertAusBerechnung);
                    }
                    else
                    {
                        return null;
                    }

                    // The text is read back through the globalizer after the new value has been
                    // set, and empty text is returned as null.
                    return String.IsNullOrEmpty( wert.StringValue) ? null : wert.StringValue;
                }
                , getIsEditingEnabled);
        }

        /// <summary>
        /// Private, so instances come only from Create; every argument is passed straight to the
        /// base picker.
        /// </summary>
        private KvsWertPickerViewModel(Func<IEnumerable<string>> getAvailableItems,
            Func<string> getProperty, Action<string> setProperty, Func<bool> getIsUserValue,
            Func<string, IEnumerable<BauteilMitDatanormInfosPropertyEditorViewModel>, string> itemSelectionEditorFactory,
            Func<bool> getIsEditingEnabled = null,
            Action<string, IEnumerable<BasisPropertyEditorViewModel>> onSetValueInSelectedViewModels = null,
            bool canSelectItem = true, string displayMemberPath = null)
            : base(getAvailableItems, getProperty, setProperty, getIsUserValue,
                itemSelectionEditorFactory, getIsEditingEnabled, onSetValueInSelectedViewModels,
                canSelectItem, displayMemberPath)
        {
                
        }
    }
}
