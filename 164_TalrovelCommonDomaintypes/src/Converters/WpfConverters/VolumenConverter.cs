/*
 * Shows a Volumen as a number in the unit Ltr or M3, chosen by Einheit, and parses edited text
 * back into a Volumen. There is no constructor, so Einheit starts at Ltr, the enum's first member.
 * ConvertToDouble supplies the number that Convert formats; ConvertBack maps the parsed number
 * through FromLtr or FromM3.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class VolumenConverter : ValueTypeConverter, IValueConverter
    {
        public VolumenEinheit Einheit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string parameter throws InvalidCastException; with "{0:F2}" and en-US, 2.5
            // becomes "2.50".
            if (parameter != null)
                return String.Format(culture, (string)parameter, ConvertToDouble(value));

            return String.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double volumenWert;
            if (value is double)
                volumenWert = (double)value;
            else
            {
                var volumenStr = (string)value;
                if (String.IsNullOrEmpty(volumenStr))
                {
                    return null;
                }
                else if (!double.TryParse(volumenStr, NumberStyles.Float, culture, out volumenWert))
                {
                    // Unparsable text returns UnsetValue, which WPF treats as no value, so the
                    // source Volumen stays as it was.
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case VolumenEinheit.Ltr:
                    return Volumen.FromLtr(volumenWert);
                case VolumenEinheit.M3:
                    return Volumen.FromM3(volumenWert);
            }

            // Reached for any Einheit other than Ltr and M3, since the switch has no default.
            return null;
        }

        public override double? ConvertToDouble(object value)
        {
            Volumen volumen;

            var convertVolumen = value as Volumen?;
            // Null or any type other than Volumen returns null, which Convert shows as empty text.
            if (convertVolumen == null)
            {
                return null;
            }
            volumen = convertVolumen.Value;

            switch (Einheit)
            {
                case VolumenEinheit.Ltr:
                    return volumen.InLtr;
                case VolumenEinheit.M3:
                    return (double?)volumen.InM3;

                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
