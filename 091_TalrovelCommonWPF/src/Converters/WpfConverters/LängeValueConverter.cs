/*
 * Binds a Länge to a text field in the unit set by Einheit, meter unless changed: Convert formats
 * the length through ConvertToDouble with an optional format string in the parameter, and
 * ConvertBack turns typed text or a double back into a Länge of that unit.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public class LängeValueConverter : ValueTypeConverter, IValueConverter
    {
        public LängenEinheit Einheit { get; set; }

        public LängeValueConverter()
        {
            Einheit = LängenEinheit.Meter;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
            {
                // A value that is no Länge makes ConvertToDouble return null, which formats as
                // empty text.
                return string.Format(culture, (string)parameter, ConvertToDouble(value));
            }
            else
            {
                return string.Format(culture, "{0}", ConvertToDouble(value));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double parsedValue;

            if (value is double d)
            {
                parsedValue = d;
            }
            else
            {
                var s = (string)value;

                // Cleared text writes null, not zero, to the source.
                if (string.IsNullOrEmpty(s))
                {
                    return null;
                }

                // Text ending in a comma, such as "1," half typed in a culture with a decimal
                // comma, gives null whatever the culture.
                if (s.EndsWith(","))
                {
                    return null;
                }
                // NumberStyles.Float allows sign, decimal point and exponent but no thousands
                // separators; failures give UnsetValue.
                if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            // For example "25" with Zentimeter gives Länge.FromCm(25).
            return Einheit switch
            {
                LängenEinheit.Meter => Länge.FromMeter(parsedValue),
                LängenEinheit.Dezimeter => Länge.FromDm(parsedValue),
                LängenEinheit.Zentimeter => Länge.FromCm(parsedValue),
                LängenEinheit.Millimeter => Länge.FromMilliMeter(parsedValue),
                _ => null,
            };
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is Länge)) return null;

            Länge länge = (Länge)value;

            return Einheit switch
            {
                LängenEinheit.Meter => länge.InMeter,
                LängenEinheit.Dezimeter => länge.InDm,
                LängenEinheit.Zentimeter => länge.InCm,
                LängenEinheit.Millimeter => länge.InMilliMeter,
                _ => throw new ArgumentException("Ungültige Einheit."),
            };
        }
    }
}
