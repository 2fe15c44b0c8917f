/*
 * Binds a Volumenstrom to numeric text in one of four units chosen by Einheit, which the
 * constructor sets to LtrProMin. ConvertToDouble reads the In… property for that unit and Convert
 * formats it; ConvertBack parses a double or a culture-specific string and calls the From… factory
 * for the same unit. Each enum member has a case in both switches, so adding a unit needs a case
 * in each.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class VolumenstromConverter : ValueTypeConverter, IValueConverter
    {
        public VolumenstromEinheit Einheit { get; set; }

        public VolumenstromConverter()
        {
            Einheit = VolumenstromEinheit.LtrProMin;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // parameter must be a format string, e.g. "{0:F1} l/min" turns 12 into "12.0 l/min"
            // under en-US.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double volumenstromWert;
            if (value is double)
                volumenstromWert = (double)value;
            else
            {
                var volumenstromStr = (string)value;
                if (string.IsNullOrEmpty(volumenstromStr))
                {
                    return null;
                }
                // Float allows a sign, a decimal separator and an exponent but no group
                // separators; a failure returns UnsetValue, so the source is not updated.
                if (!double.TryParse(volumenstromStr, NumberStyles.Float, culture, out volumenstromWert))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case VolumenstromEinheit.LtrProH:
                    return Volumenstrom.FromLtrProH(volumenstromWert);
                case VolumenstromEinheit.LtrProMin:
                    return Volumenstrom.FromLtrProMin(volumenstromWert);
                case VolumenstromEinheit.M3ProH:
                    return Volumenstrom.FromM3ProH(volumenstromWert);
                case VolumenstromEinheit.LtrProS:
                    return Volumenstrom.FromLtrProSek(volumenstromWert);

                default:
                    return null;
            }

        }

        public override double? ConvertToDouble(object value)
        {
            // Null returns null; a boxed Volumenstrom? with a value is already a boxed
            // Volumenstrom, so any other type reaches the unboxing cast and throws
            // InvalidCastException.
            if (value == null)
                return null;

            Volumenstrom volumenstrom;
            if (value is Volumenstrom)
                volumenstrom = (Volumenstrom)value;
            else
                volumenstrom = ((Volumenstrom?)value).Value;

            switch (Einheit)
            {
                case VolumenstromEinheit.LtrProMin:
                    return volumenstrom.InLtrProMin;
                case VolumenstromEinheit.LtrProH:
                    return volumenstrom.InLtrProH;
                case VolumenstromEinheit.M3ProH:
                    return volumenstrom.InM3ProH;
                case VolumenstromEinheit.LtrProS:
                    return volumenstrom.InLtrProSek;

                default:
                    // Only an undefined VolumenstromEinheit value reaches this.
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
