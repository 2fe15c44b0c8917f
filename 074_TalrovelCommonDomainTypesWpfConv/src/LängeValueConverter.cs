/*
 * Shows a Länge as a number in the unit chosen by Einheit and turns typed text back into a Länge.
 * Convert reads the number through ConvertToDouble and formats it with the binding culture, using
 * the parameter as the format string when one is given. ConvertBack takes a double as is or parses
 * the text, then calls the Länge factory for the same unit. The constructor sets Einheit to Meter,
 * so a binding that never sets it works in meters.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    /// <summary>
    /// Converter zum Darstellung einer Länge: WPF<=>Domain
    /// </summary>
    /// <remarks>Der Wert wird alway im SI-Einheitensystem gespeichert!!!</remarks>
    public class LängeValueConverter : ValueTypeConverter, IValueConverter
    {
        #region Konstruktor

        public LängeValueConverter()
        {
            Einheit = LängenEinheit.Meter;
        }

        #endregion Konstruktor

        #region Eigenschaften

        public LängenEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // With parameter "{0:F3}" and a Länge of 1.2 m shown in Millimeter, ConvertToDouble
            // gives 1200 and the text is "1200.000" under en-US. A value that is not a Länge
            // yields null, which string.Format writes as an empty string.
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
                // Any value that is neither a double nor a string fails this cast with an
                // InvalidCastException.
                var stringValue = (string)value;
                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }
                // Text ending in a comma, such as "3," while the user is still typing, returns
                // null before any parse, the same as empty text. This holds whatever the culture's
                // decimal separator is.
                if (stringValue.EndsWith(","))
                {
                    return null;
                }

                // NumberStyles.Float allows a sign, a decimal point and an exponent but no group
                // separators, so under de-DE "2,5" is 2.5 and "1.000" fails. A failure returns
                // UnsetValue, which WPF takes as no value, leaving the source as it was.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case LängenEinheit.Meter:
                    return Länge.FromMeter(doubleValue);

                case LängenEinheit.Dezimeter:
                    return Länge.FromDm(doubleValue);

                case LängenEinheit.Zentimeter:
                    return Länge.FromCm(doubleValue);

                case LängenEinheit.Millimeter:
                    return Länge.FromMilliMeter(doubleValue);

                case LängenEinheit.Feet:
                    return Länge.FromFeet(doubleValue);

                case LängenEinheit.Inch:
                    return Länge.FromInch(doubleValue);

                case LängenEinheit.Yards:
                    return Länge.FromYard(doubleValue);

                case LängenEinheit.Miles:
                    return Länge.FromMile(doubleValue);

                // An Einheit without a case here gives null, whereas ConvertToDouble throws
                // InvalidUnitException for it.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is Länge wert))
            {
                return null;
            }

            switch (Einheit)
            {
    
                case LängenEinheit.Meter:
                    return wert.InMeter;
                case LängenEinheit.Dezimeter:
                    return wert.InDm;
                case LängenEinheit.Zentimeter:
                    return wert.InCm;

                case LängenEinheit.Millimeter:
                    return wert.InMilliMeter;

                case LängenEinheit.Feet:
                    return wert.InFeet;

                case LängenEinheit.Inch:
                    return wert.InInch;

                case LängenEinheit.Yards:
                    return wert.InYards;

                case LängenEinheit.Miles:
                    return wert.InMiles;

                default:
                    throw new InvalidUnitException("LängeValueConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
