/*
 * Abstract base that converts a struct domain value to and from a unit-specific number or text, by
 * delegating to a GlobalizerItem<T> chosen on each call. An instance may wrap a getter and setter,
 * for either T or T?, so that DoubleValue and StringValue read and write an outside value; the
 * value-taking methods work without them. The GlobalizerItem is found from the concrete class name
 * plus the instance's MeasurementSystem, or the global setting when that is null. Subclasses
 * construct instances and use OnClone to copy the delegates.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.DomainTypes.Globalization.Settings;

namespace Talrovel.Common.DomainTypes.Globalization
{
    public abstract class Globalizer<T> : IGlobalizer where T : struct
    {
        /// <summary>
        /// At most one delegate pair is filled by the constructors: either this T? pair or the T
        /// pair below, which both value getters check first.
        /// </summary>
        private Func<T?> _getValueFunc;
        private Action<T?> _setValueAction;

        private Func<T> _getValueFuncNotNull;
        private Action<T> _setValueActionNotNull;

        protected Globalizer(Func<T> getValueFunc, Action<T> setValueAction = null)
        {
            _getValueFuncNotNull = getValueFunc;
            _setValueActionNotNull = setValueAction;
        }

        /// <summary>
        /// All parameters are optional, so subclass constructors without an explicit base call use
        /// this overload and leave all four delegates null.
        /// </summary>
        protected Globalizer(Func<T?> getValueFunc = null, Action<T?> setValueAction = null)
        {
            _getValueFunc = getValueFunc;
            _setValueAction = setValueAction;
        }

        public double? DoubleValue
        {
            get
            {
                // The non-null getter wins; with no getter at all the result is null rather than
                // zero.
                if (_getValueFuncNotNull != null)
                {
                    return GlobalizerItem.GetDoubleValue(_getValueFuncNotNull.Invoke());
                }
                if (_getValueFunc != null)
                {
                    return GlobalizerItem.GetDoubleValue(_getValueFunc.Invoke());
                }
                return null;
            }
            set
            {
                // A non-null target cannot take an absent value, so null is rejected before
                // conversion.
                if (_setValueActionNotNull != null)
                {
                    if (value == null)
                    {
                        throw new InvalidOperationException("Globalizer.DoubleValue Setter: der Wert muss ungleich null sein.");
                    }
                    _setValueActionNotNull(GlobalizerItem.CreateValueFromDoubleNotNull(value.Value));
                }
                if (_setValueAction != null)
                {
                    _setValueAction(GlobalizerItem.CreateValueFromDouble(value));
                }
            }
        }

        public string FormatString
        {
            get
            {
                return GlobalizerItem.FormatString;
            }
        }

        public MeasurementSystem? MeasurementSystem { get; set; }

        

        public string StringValue
        {
            get
            {
                if (_getValueFuncNotNull != null)
                {
                    return GlobalizerItem.GetStringValue(_getValueFuncNotNull.Invoke());
                }
                if (_getValueFunc != null)
                {
                    return GlobalizerItem.GetStringValue(_getValueFunc.Invoke());
                }
                return string.Empty;
            }
            set
            {
                if (_setValueActionNotNull != null)
                {
                    // If CreateValueFromString yields null, a non-null target gets an
                    // InvalidOperationException, while the nullable setter below receives the null
                    // as it is.
                    T? newValue = GlobalizerItem.CreateValueFromString(value);
                    if (newValue == null)
                    {
                        throw new InvalidOperationException("Globalizer.StringValue Setter: der Wert muss ungleich null sein.");
                    }
                    _setValueActionNotNull(newValue.Value);
                }
                if (_setValueAction != null)
                {
                    _setValueAction(GlobalizerItem.CreateValueFromString(value));
                }
            }
        }
        public string Unit
        {
            get
            {
                return GlobalizerItem.Unit;
            }
        }

        

        /// <summary>
        /// Resolved anew on each access rather than cached, so every member reflects the current
        /// MeasurementSystem and global setting.
        /// </summary>
        private GlobalizerItem<T> GlobalizerItem
        {
            get
            {
                MeasurementSystem system = MeasurementSystem ?? GlobalizerSetting.MeasurementSystem; // ist MeasurementSystem null, wird voreingestelltes System verwendet
                // The concrete class name is the key: a LängeMmGlobalizer with a null
                // MeasurementSystem asks for the unit type of "LängeMmGlobalizer" under the global
                // system.
                string unitType = SettingManager.GetUnitType(GetType().Name, system);
                if (GlobalizerItem<T>.Globalizers.TryGetValue(unitType, out GlobalizerItem<T> item))
                {
                    return item;
                }
                else
                {
                    throw new ArgumentException($"Interner Fehler: Globalizer für '{unitType}' für Typ '{GetType().Name}' " +
                        $"und MeasurementSystem '{system}' nicht gefunden.");
                }
            }
        }

        public abstract IGlobalizer Clone(MeasurementSystem newSystem);

        public string GetDisplayString(T domainType, Precision? precision = null)
        {
            return $"{GlobalizerItem.GetStringValue(domainType, precision)} {GlobalizerItem.Unit}";
        }

        public double GetDoubleValue(T domainType)
        {
            return GlobalizerItem.GetDoubleValue(domainType).GetValueOrDefault();
        }

        public string GetStringValue(T domainType, Precision? precision = null)
        {
            return GlobalizerItem.GetStringValue(domainType, precision);
        }

        public string GetUnit()
        {
            return GlobalizerItem.Unit;
        }

        /// <summary>
        /// With no getter, StringValue is empty, so this yields a space followed by the unit.
        /// </summary>
        public override string ToString()
        {
            return StringValue + " " + Unit;
        }

        public int? TryGetDecimalPlaces(Precision? precision)
        {
            return GlobalizerItem.TryGetDecimalPlaces(precision);
        }

        /// <summary>
        /// Copies all four delegates so the clone reads and writes the same source; only
        /// MeasurementSystem, set by the subclass's Clone, differs.
        /// </summary>
        protected IGlobalizer OnClone(Globalizer<T> clone)
        {
            clone._getValueFunc = _getValueFunc;
            clone._setValueAction = _setValueAction;

            clone._getValueFuncNotNull = _getValueFuncNotNull;
            clone._setValueActionNotNull = _setValueActionNotNull;

            return clone;
        }
    }
}
