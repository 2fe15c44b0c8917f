/*
 * Converts a KvWert to and from a number in M3ProH, the only unit its nested KvWertEinheit
 * defines. Convert formats the result of ConvertToDouble. ConvertBack parses text or takes a
 * double and builds the KvWert through FromM3ProH.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class KvWertConverter : ValueTypeConverter, IValueConverter
{
    public enum KvWertEinheit
    {
        [Description("m³/h")] M3ProH,
    }

    public KvWertEinheit Einheit { get; set; }

    public KvWertConverter()
    {
        Einheit = KvWertEinheit.M3ProH;
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter != null)
        {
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

            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        // The default arm is cast to KvWert? so the switch expression has a nullable type that
        // both arms fit.
        return Einheit switch
        {
            KvWertEinheit.M3ProH => KvWert.FromM3ProH(parsedValue),
            _ => (KvWert?)null
        };
    }

    public override double? ConvertToDouble(object value)
    {
        // A null value returns null; this is also how an empty KvWert? arrives once boxed.
        if (value == null) return null;

        KvWert KvWert;

        if (value is KvWert v)
        {
            KvWert = v;
        }
        else
        {
            // A KvWert? that holds a value boxes as plain KvWert and is taken by the branch above,
            // so this cast is reached only for other types, where unboxing throws
            // InvalidCastException.
            KvWert = ((KvWert?)value).Value;
        }

        return Einheit switch
        {
            KvWertEinheit.M3ProH => KvWert.InM3ProH,
            _ => throw new ArgumentException("Ungültige Einheit."),
        };
    }
}
