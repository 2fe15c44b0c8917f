/*
 * Binds a StrömungsGeschwindigkeit to a text field, with meters per second as its only supported
 * unit: Convert formats the speed as a number and ConvertBack parses typed text in the binding's
 * culture into a new speed.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class StrömungsgeschwindigkeitConverter : ValueTypeConverter, IValueConverter
{
    public StrömungsgeschwindigkeitEinheit Einheit { get; set; }

    public StrömungsgeschwindigkeitConverter()
    {
        Einheit = StrömungsgeschwindigkeitEinheit.MeterProSec;
    }

    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        if (parameter != null)
        {
            // The parameter is a composite format such as "{0:F2}"; a value that is no
            // StrömungsGeschwindigkeit formats as empty text.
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
            // Any value that is neither a double nor a string makes this cast throw.
            var s = (string)value;

            if (string.IsNullOrEmpty(s))
            {
                // Empty text writes null.
                return null;
            }

            // Unparsable text gives UnsetValue, the WPF signal that no value was produced.
            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        return Einheit switch
        {
            StrömungsgeschwindigkeitEinheit.MeterProSec => StrömungsGeschwindigkeit.FromMeterProSec(parsedValue),
            _ => null
        };
    }

    public override double? ConvertToDouble(object value)
    {
        if (!(value is StrömungsGeschwindigkeit)) return null;

        StrömungsGeschwindigkeit strömungsGeschwindigkeit = (StrömungsGeschwindigkeit)value;

        // Any other Einheit throws here but gives null in ConvertBack.
        return Einheit switch
        {
            StrömungsgeschwindigkeitEinheit.MeterProSec => strömungsGeschwindigkeit.InMeterProSec,
            _ => throw new ArgumentException("Ungültige Einheit."),
        };
    }
}
