/*
 * Converts a thermal conductivity to a number in the unit set by Einheit and parses a double or
 * culture-formatted text back into one. The constructor preselects watts per metre and kelvin, the
 * only unit either switch handles.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class WärmeleitfähigkeitConverter : ValueTypeConverter, IValueConverter
{
    public WärmeleitfähigkeitEinheit Einheit { get; set; }

    public WärmeleitfähigkeitConverter()
    {
        Einheit = WärmeleitfähigkeitEinheit.WattProMeterKelvin;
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

        // A double from the target is taken as it is, without parsing and without the culture.
        if (value is double)
            result = (double)value;
        else
        {
            string doubleString = (string)value;

            if (String.IsNullOrEmpty(doubleString))
                return null;

            bool successfullyParseString = double.TryParse(doubleString, NumberStyles.Float,
                culture, out result);

            if (!successfullyParseString)
                return DependencyProperty.UnsetValue;
        }

        switch (Einheit)
        {
            case WärmeleitfähigkeitEinheit.WattProMeterKelvin: return Domaintypes.Thermodynamik.Wärmeleitfähigkeit.FromWattProMeterUndKelvin(result);

            // Any other unit gives null here, which the binding writes to the source, while
            // ConvertToDouble throws for the same unit.
            default:return null;
        }
    }

    public override double? ConvertToDouble(object value)
    {
        if (value is not Domaintypes.Thermodynamik.Wärmeleitfähigkeit)
            return null;

        var wärmeleitfähigkeit = (Domaintypes.Thermodynamik.Wärmeleitfähigkeit)value;

        switch (Einheit)
        {
            case WärmeleitfähigkeitEinheit.WattProMeterKelvin: return wärmeleitfähigkeit.InWattProMeterKelvin;
        }

        // Reached only for a Wärmeleitfähigkeit with a unit other than WattProMeterKelvin; other
        // value types already returned null above.
        throw new ArgumentException("Ungültige Einheit.");
    }
}
