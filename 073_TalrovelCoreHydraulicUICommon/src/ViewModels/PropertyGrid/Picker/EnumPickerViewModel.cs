/*
 * Adapts an enum or nullable-enum property to the generic picker by wrapping each value in a
 * LocalizedObject paired with its display text. The constructor turns the typed getter and setter
 * into object-based delegates. The getter wraps the current value. The setter unwraps the chosen
 * item's Key, or writes default when nothing is chosen. The caller's addNoSelection flag
 * controls whether the default value is listed.
 */
namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Common.Utilities.Attributes;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

    /// <summary>
    /// ViewModel für Enum-Picker-Views
    /// </summary>
    public class EnumPickerViewModel<TEnumType> : PickerViewModel
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="getProperty">Func, um auf eine Eigenschaft des zu bearbeitenden Objektes zugrifen zu können.</param>
        /// <param name="setProperty">Action, um eine Eigenschaft des zu bearbeitenden Objektes setzen zu können.</param>
        /// <param name="getIsUserValue">Func, um zu prüfen, ob die zu bearbeitende Eigenschaft einen manuell gesetzten Wert enthält.</param>
        /// <param name="getIsEditingEnabled">Func, um zu prüfen, ob die Eigenschaft bearbeitet werden darf.</param>
        /// <param name="addNoSelection">Gibt an, somit der Wert "keon Auswahl" dem Dialog hinzugefügt werden soll.</param>
        /// <param name="noSelectionDisplayName">DisplayName für den KeineAuswahl-Wert, </param>
        /// <param name="canSelectEnumValue">gibt an, welche Enum-Werte ausgewählt werden dürfen. Wird null übergeben, so sind alle Enum-Werte auswählbar.</param>
        public EnumPickerViewModel(
            Func<TEnumType> getProperty,
            Action<TEnumType> setProperty,
            Func<bool> getIsUserValue,
            Func<bool> getIsEditingEnabled = null,
            bool addNoSelection = false,
            string noSelectionDisplayName = null,
            Func<TEnumType, bool> canSelectEnumValue = null)
            : base(
                    GetValuesFunc(addNoSelection, noSelectionDisplayName, canSelectEnumValue),
                    () => ConvertToLocalizableEnum(getProperty(), noSelectionDisplayName),
                    value => setProperty(value != null ? ((LocalizedObject<TEnumType>)value).Key : default(TEnumType)),
                    getIsUserValue,
                    null,
                    getIsEditingEnabled,
                    null,
                    true,
                    null)
        {
        }

        /// <summary>
        /// Returns a function, so the list is rebuilt on each call. Example for a nullable enum E?
        /// with values A and B and addNoSelection set: GetValues gives A, B; default(E?) is null
        /// and not yet present, so it is inserted first, giving null, A, B. For a plain enum the
        /// default is the zero value, which is normally already in the list, so nothing is added.
        /// </summary>
        private static Func<IEnumerable<object>> GetValuesFunc(bool addNoSelection, string noSelectionDisplayName, Func<TEnumType, bool> canSelectEnumValue)
        {
            return () =>
            {
                var items = Enum.GetValues(GetEnumType(typeof(TEnumType))).Cast<TEnumType>().ToList();
                TEnumType noSelection = default(TEnumType);
                if (addNoSelection && !items.Contains(noSelection))
                {
                    items.Insert(0, noSelection);
                }

                if (canSelectEnumValue != null)
                {
                    // The predicate also sees the inserted default entry, so it can remove the
                    // no-selection choice as well.
                    items = items.Where(canSelectEnumValue).ToList();
                }

                return items.Select(v => ConvertToLocalizableEnum(v, noSelectionDisplayName));
            };
        }

        /// <summary>
        /// Strips Nullable so that Enum.GetValues receives the enum type itself.
        /// </summary>
        private static Type GetEnumType(Type type)
        {
            var underlyingType = Nullable.GetUnderlyingType(type);
            if (underlyingType != null)
            {
                return underlyingType;
            }

            return type;
        }

        private static LocalizedObject<TEnumType> ConvertToLocalizableEnum(TEnumType enumValue, string noSelectionDisplayName)
        {
            // Only true for a nullable enum without a value. A null display name becomes empty
            // text.
            if (enumValue == null)
            {
                if (noSelectionDisplayName == null)
                {
                    noSelectionDisplayName = string.Empty;
                }

                return new LocalizedObject<TEnumType>(enumValue, noSelectionDisplayName);
            }
            // Boxing to object and casting to Enum lets the display-value extension read the
            // attribute-based text of the value.
            return new LocalizedObject<TEnumType>(enumValue, ((Enum)(object)enumValue).GetDisplayValue());
        }
    }
}
