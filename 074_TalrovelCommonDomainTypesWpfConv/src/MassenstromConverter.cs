/*
 * Shows a Massenstrom in kilograms per hour, or in pounds per second, minute or hour, and parses
 * edits back into a Massenstrom. The Einheit property, defaulting to KgProH, drives both switches.
 * Convert passes the ConvertToDouble result through string.Format with the binding's culture.
 * ConvertBack accepts a double as is or parses text with NumberStyles.Float.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class MassenstromConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        public MassenstromEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region Konstruktor

        public MassenstromConverter()
        {
            // Without an explicit Einheit, values appear in kg/h.
            Einheit = MassenstromEinheit.KgProH;
        }

        #endregion Konstruktor

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must be a string format, and a null number formats to "". For example,
            // "{0:F0}" with 3600 kg/h shown as LbProH gives a whole-pound figure.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double doubleValue;

            if (value is double)
            {
                doubleValue = (double)value;
            }
            else
            {
                // Types other than string and double fail on this cast. Null or "" returns null,
                // clearing the source.
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // Text that the binding's culture cannot read as a float, such as "12 kg", makes
                // the converter return UnsetValue, and the source keeps its value.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case MassenstromEinheit.KgProH:
                    return Massenstrom.FromKgProH(doubleValue);

                // The three pound units differ only in time base, so picking the wrong case scales
                // the value by 60 or 3600.
                case MassenstromEinheit.LbProSec:
                    return Massenstrom.FromLbProSec(doubleValue);

                case MassenstromEinheit.LbProMin:
                    return Massenstrom.FromLbProMin(doubleValue);

                case MassenstromEinheit.LbProH:
                    return Massenstrom.FromLbProH(doubleValue);

                // Here an unknown Einheit yields null, but ConvertToDouble throws
                // InvalidUnitException for the same unit.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            // Null exits early, and the type test below sends any other type to null as well.
            if (value == null)
            {
                return null;
            }

            Massenstrom wert;
            if (value is Massenstrom)
            {
                wert = (Massenstrom)value;
            }
            else
            {
                return null;
            }

            switch (Einheit)
            {
                case MassenstromEinheit.KgProH:
                    return wert.InKgProH;
                case MassenstromEinheit.LbProSec:
                    return wert.InLbProSec;
                case MassenstromEinheit.LbProMin:
                    return wert.InLbProMin;
                case MassenstromEinheit.LbProH:
                    return wert.InLbProH;
                default:
                    throw new InvalidUnitException("MassenstromConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
