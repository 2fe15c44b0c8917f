/*
 * Converts between Domaintypes.Hydraulik.Volumenstrom and text in the flow unit chosen by Einheit,
 * which the constructor sets to LtrProMin. Convert formats the result of ConvertToDouble with the
 * parameter string as a composite format string, or with "{0}". ConvertBack reads a double or
 * parses a string with the binding culture, then calls the matching From factory. Each unit
 * therefore maps to one factory and one reading property, and the two must stay in step.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class VolumenstromConverter : ValueTypeConverter, IValueConverter
{
    public VolumenstromEinheit Einheit { get; set; }

    public VolumenstromConverter()
    {
        Einheit = VolumenstromEinheit.LtrProMin;
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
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

            // Empty text clears the source with null; any value that is neither a string nor a
            // double fails the string cast with an InvalidCastException.
            if (String.IsNullOrEmpty(doubleString))
                return null;

            bool successfullyParseString = double.TryParse(doubleString, NumberStyles.Float,
                culture, out result);

            if (!successfullyParseString)
                return DependencyProperty.UnsetValue;
        }

        switch (Einheit)
        {
            // Example: with Einheit LtrProH, the input "120" yields FromLtrProH(120), and Convert
            // with the same unit reads the value back through InLtrProH.
            case VolumenstromEinheit.LtrProH : return Domaintypes.Hydraulik.Volumenstrom.FromLtrProH (result);
            case VolumenstromEinheit.LtrProMin: return Domaintypes.Hydraulik.Volumenstrom.FromLtrProMin(result);
            case VolumenstromEinheit.M3ProH  : return Domaintypes.Hydraulik.Volumenstrom.FromM3ProH   (result);
            case VolumenstromEinheit.LtrProS : return Domaintypes.Hydraulik.Volumenstrom.FromLtrProSek (result);

            default:return null;
        }
    }

    public override double? ConvertToDouble(object value)
    {
        if (value is null)
            return null;

        Domaintypes.Hydraulik.Volumenstrom volumenstrom;

        // Any other non-null type fails the cast in the else branch with an InvalidCastException
        // instead of producing null.
        if (value is Domaintypes.Hydraulik.Volumenstrom)
            volumenstrom = (Domaintypes.Hydraulik.Volumenstrom)value;
        else
            volumenstrom = (Domaintypes.Hydraulik.Volumenstrom)(Domaintypes.Hydraulik.Volumenstrom?)value;

        switch (Einheit)
        {
            case VolumenstromEinheit.LtrProMin: return volumenstrom.InLtrProMin;
            case VolumenstromEinheit.LtrProH : return volumenstrom.InLtrProH;
            case VolumenstromEinheit.M3ProH  : return volumenstrom.InM3ProH;
            case VolumenstromEinheit.LtrProS : return volumenstrom.InLtrProSek;
        }

        throw new ArgumentException("Ungültige Einheit.");
    }
}
