/*
 * Shows a Wasserhärte as a number in degrees of German hardness and turns a double or
 * culture-formatted text back into one, always in that unit.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class WasserhärteConverter : ValueTypeConverter, IValueConverter
{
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

            // Null or empty text sets the bound value to null. Text that does not parse returns
            // UnsetValue, so the source keeps its old value.
            if (String.IsNullOrEmpty(doubleString))
                return null;

            bool successfullyParseString = double.TryParse(doubleString, NumberStyles.Float,
                culture, out result);

            if (!successfullyParseString)
                return DependencyProperty.UnsetValue;
        }

        return Domaintypes.Wasserhärte.FromGradDeutscherHärte(result);
    }

    public override double? ConvertToDouble(object value)
    {
        // Any other type, including null, gives null, which Convert formats as empty text.
        if (value is not Domaintypes.Wasserhärte)
            return null;

        return ((Domaintypes.Wasserhärte) value).InGradDeutscherHärte;
    }
}
