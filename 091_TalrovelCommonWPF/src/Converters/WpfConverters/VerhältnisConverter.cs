/*
 * Converts a Verhältnis to display text in the unit set by Einheit and parses text back into one
 * for WPF bindings. Both directions go through the same Einheit switch, so the shown number and
 * the stored value use the same scale.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class VerhältnisConverter : ValueTypeConverter, IValueConverter
{
    public VerhältnisEinheit Einheit { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter != null)
        {
            // The parameter serves as a composite format string, for example "{0:F1}", and must be
            // a string or the cast throws; a null number formats as empty text.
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

            // NumberStyles.Float allows a sign, a decimal point and an exponent in the culture's
            // notation, but no group separators. So under de-DE "1.000,5" fails, and UnsetValue
            // leaves the source unchanged.
            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        return Einheit switch
        {
            VerhältnisEinheit.Prozent => Verhältnis.FromProzent(parsedValue),
            VerhältnisEinheit.Promille => Verhältnis.FromPromille(parsedValue),
            VerhältnisEinheit.Wert => new Verhältnis(parsedValue),
            VerhältnisEinheit.CmProM => Verhältnis.FromProzent(parsedValue),
            _ => null,
        };
    }

    public override double? ConvertToDouble(object value)
    {
        // A value of any other type gives null before Einheit is checked, so only a Verhältnis
        // with an unhandled unit throws.
        if (!(value is Verhältnis)) return null;

        Verhältnis verhältnis = (Verhältnis)value;

        return Einheit switch
        {
            VerhältnisEinheit.Prozent => verhältnis.InProzent,
            VerhältnisEinheit.Promille => verhältnis.InPromille,
            VerhältnisEinheit.Wert => verhältnis.Value,
            VerhältnisEinheit.CmProM => verhältnis.InProzent,
            _ => throw new ArgumentException("Ungültige Einheit."),
        };
    }
}
