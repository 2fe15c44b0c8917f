/*
 * Binds a Verhältnis to a text field as a plain number in percent or per mille, as chosen by
 * Einheit. Convert formats the number from ConvertToDouble, using the converter parameter as
 * format string if one is given. ConvertBack takes a double or parses text in the binding's
 * culture and builds the value through FromProzent or FromPromille, so one Einheit governs both
 * directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class VerhältnisConverter : ValueTypeConverter, IValueConverter
    {
        /// <summary>
        /// No constructor sets it, so it holds the enum's zero value until the binding's XAML sets
        /// it.
        /// </summary>
        public VerhältnisEinheit Einheit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
                return String.Format(culture, (string)parameter, ConvertToDouble(value));

            return String.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double verhaeltniswert;
            if (value is double)
                verhaeltniswert = (double)value;
            else
            {
                var verhaeltniswertStr = (string)value;
                if (String.IsNullOrEmpty(verhaeltniswertStr))
                {
                    return null;
                }
                else if (!double.TryParse(verhaeltniswertStr, NumberStyles.Float, culture, out verhaeltniswert))
                {
                    return DependencyProperty.UnsetValue;
                }

            }

            switch (Einheit)
            {
                case VerhältnisEinheit.Prozent:
                    return Verhältnis.FromProzent(verhaeltniswert);
                case VerhältnisEinheit.Promille:
                    return Verhältnis.FromPromille(verhaeltniswert);
            }

            // This is reached only for an Einheit outside the two cases. The caller then gets
            // null, while ConvertToDouble throws for the same Einheit.
            return null;
		}

        public override double? ConvertToDouble(object value)
        {
            Verhältnis verhaeltnis;

            var convertVerhaeltnis = value as Verhältnis?;
            if (convertVerhaeltnis == null)
            {
                return null;
            }
            verhaeltnis = convertVerhaeltnis.Value;

            switch (Einheit)
            {
                case VerhältnisEinheit.Prozent:
                    return verhaeltnis.InProzent;
                case VerhältnisEinheit.Promille:
                    return verhaeltnis.InPromille;
                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }

    }
}
