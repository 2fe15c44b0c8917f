/*
 * Converts a Temperatur to and from a number in GradC. Unlike the other unit converters it has no
 * Einheit property, so the unit is fixed. Convert uses ConvertToDouble for the number, and
 * ConvertBack builds the result with Temperatur.FromGradC.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class TemperaturConverter : ValueTypeConverter, IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter != null)
        {
            return string.Format(culture, (string)parameter, ConvertToDouble(value));
        }
        else
        {
            // With no parameter, a null from a non-Temperatur value becomes an empty string; with
            // a parameter, the parameter is the format string.
            return ConvertToDouble(value)?.ToString(culture) ?? string.Empty;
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

            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        return Temperatur.FromGradC(parsedValue);
    }

    public override double? ConvertToDouble(object value)
    {
        // Null and other types give null.
        if (!(value is Temperatur)) return null;

        return ((Temperatur)value).InGradC;
    }
}
