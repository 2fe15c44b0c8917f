/*
 * Converts between Domaintypes.Geometrie.Volumen and text in the unit chosen by Einheit, which
 * defaults to Ltr. Convert formats the number from ConvertToDouble with the binding parameter as a
 * composite format string, or with "{0}". ConvertBack takes a double or a culture-parsed string
 * and rebuilds a Volumen with the factory for the same unit.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class VolumenConverter : ValueTypeConverter, IValueConverter
{
    public VolumenEinheit Einheit { get; set; } = VolumenEinheit.Ltr;

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Non-Volumen input gives null from ConvertToDouble, which string.Format renders as empty
        // text, so "{0} l" becomes " l".
        if (parameter is not null)
            return string.Format(culture, (string)parameter, ConvertToDouble(value));

        return string.Format(culture, "{0}", ConvertToDouble(value));
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        double result;

        if (value is double)
            result = (double)value;
        else
        {
            string doubleString = (string)value;

            if (String.IsNullOrEmpty(doubleString))
                return null;

            // NumberStyles.Float allows no thousands separators: under de-DE "1,5" parses to 1.5,
            // but "1.500" fails and the method returns UnsetValue.
            bool successfullyParseString = double.TryParse(doubleString, NumberStyles.Float,
                culture, out result);

            if (!successfullyParseString)
                return DependencyProperty.UnsetValue;
        }

        switch (Einheit)
        {
            case VolumenEinheit.Ltr: return Domaintypes.Geometrie.Volumen.FromLtr(result);
            case VolumenEinheit.M3 : return Domaintypes.Geometrie.Volumen.FromM3 (result);

            default:return null;
        }
    }

    public override double? ConvertToDouble(object value)
    {
        if (value is not Domaintypes.Geometrie.Volumen)
            return null;

        var volumen = (Domaintypes.Geometrie.Volumen)value;

        switch (Einheit)
        {
            case VolumenEinheit.Ltr: return volumen.InLtr;
            case VolumenEinheit.M3 : return volumen.InM3;
        }

        throw new ArgumentException("Ungültige Einheit.");
    }
}
