/*
 * Displays a Leistung as a number in the unit W or kW, chosen by Einheit, and parses edited text
 * back into a Leistung. The constructor sets W. Convert relies on ConvertToDouble, while
 * ConvertBack parses on its own and then picks FromWatt or FromKW.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class LeistungConverter : ValueTypeConverter, IValueConverter
    {
        public LeistungEinheit Einheit { get; set; }

        public LeistungConverter()
        {
            Einheit = LeistungEinheit.W;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast requires a string parameter; for example, "{0:N1} kW" with de-DE turns 2.5
            // into "2,5 kW".
            if (parameter != null)
                return String.Format(culture, (string)parameter, ConvertToDouble(value));

            return String.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double leistung;
            if (value is double)
                leistung = (double)value;
            else
            {
                // Input that is not a double must be a string or null, else this cast throws
                // InvalidCastException; null and empty text both return null.
                var leistungStr = (string)value;
                if (String.IsNullOrEmpty(leistungStr))
                {
                    return null;
                }
                else if (!double.TryParse(leistungStr, NumberStyles.Float, culture, out leistung))
                {
                    // Unparsable text returns UnsetValue, so the binding does not write to the
                    // source.
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case LeistungEinheit.W:
                    return Leistung.FromWatt(leistung);
                case LeistungEinheit.kW:
                    return Leistung.FromKW(leistung);
            }

            // Reached when Einheit is neither W nor kW, since the switch has no default.
            return null;
        }

        public override double? ConvertToDouble(object value)
        {
            Leistung leistung;

            var convertLeistung = value as Leistung?;
            if (convertLeistung == null)
            {
                return null;
            }
            leistung = convertLeistung.Value;

            switch (Einheit)
            {
                case LeistungEinheit.W:
                    return leistung.InWatt;
                case LeistungEinheit.kW:
                    return leistung.InKW;
                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
