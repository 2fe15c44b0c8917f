/*
 * Binds a Fläche to a text field in the unit set by Einheit: Convert formats the area as a number
 * through ConvertToDouble, and ConvertBack parses typed text in the binding's culture and builds a
 * Fläche in that unit.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class FlächeConverter : ValueTypeConverter, IValueConverter
{
    public FlächeEinheit Einheit { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter != null)
        {
            // The parameter is a composite format such as "{0:F2}"; a value that is no Fläche
            // formats as empty text.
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

            if (string.IsNullOrEmpty(s))
            {
                return null;
            }

            // Text that does not parse gives DependencyProperty.UnsetValue, the WPF signal that
            // the converter produced no value.
            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        // An Einheit outside MM2 and M2 yields null here, while ConvertToDouble throws for it.
        return Einheit switch
        {
            FlächeEinheit.MM2 => Fläche.FromQuadratMillimeter(parsedValue),
            FlächeEinheit.M2 => Fläche.FromM2(parsedValue),
            _ => null,
        };
    }

    public override double? ConvertToDouble(object value)
    {
        if (!(value is Fläche)) return null;

        Fläche länge = (Fläche)value;

        return Einheit switch
        {
            FlächeEinheit.MM2 => länge.InQuadratMillimeter,
            FlächeEinheit.M2 => länge.InM2,
            _ => throw new ArgumentException("Ungültige Einheit."),
        };
    }
}
