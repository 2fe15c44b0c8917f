/*
 * Shows a TimeSpan as a number in the unit chosen by Einheit and turns typed numbers back into a
 * TimeSpan. Convert and ConvertBack use the same Einheit, so one instance round-trips one unit.
 * ConvertToDouble is the inherited hook that reads the number out of the TimeSpan for Convert.
 */
using Talrovel.Common.WPF.Converters.WpfConverters;
using Talrovel.Common.Domaintypes;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converter;

public class TimeSpanConverter : ValueTypeConverter, IValueConverter
{
    public TimeSpanEinheit Einheit { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (parameter != null)
        {
            // The parameter is a composite format string whose {0} receives the double. For
            // example, "{0:F1}" with 90 seconds and Minutes shows 1.5, using the culture's decimal
            // separator.
            return string.Format(culture, (string)parameter, ConvertToDouble(value));
        }
        else
        {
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

            // Unparseable text returns DependencyProperty.UnsetValue, which tells the binding not
            // to write a value to the source; empty text writes null instead.
            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
            {
                return DependencyProperty.UnsetValue;
            }
        }

        // Ticks is truncated toward zero by the long cast, so 2.9 becomes 2 ticks; an undefined
        // Einheit value yields null.
        return Einheit switch
        {
            TimeSpanEinheit.Milliseconds => TimeSpan.FromMilliseconds(parsedValue),
            TimeSpanEinheit.Seconds      => TimeSpan.FromSeconds(parsedValue),
            TimeSpanEinheit.Minutes      => TimeSpan.FromMinutes(parsedValue),
            TimeSpanEinheit.Hours        => TimeSpan.FromHours(parsedValue),
            TimeSpanEinheit.Days         => TimeSpan.FromDays(parsedValue),
            TimeSpanEinheit.Ticks        => TimeSpan.FromTicks((long)parsedValue),
            _                            => null
        };
    }

    public override double? ConvertToDouble(object value)
    {
        // Anything that is not a TimeSpan, including null, gives null, which Convert shows as
        // empty text.
        if (!(value is TimeSpan)) return null;

        TimeSpan timespan = (TimeSpan)value;

        return Einheit switch
        {
            TimeSpanEinheit.Milliseconds => timespan.TotalMilliseconds,
            TimeSpanEinheit.Seconds => timespan.TotalSeconds,
            TimeSpanEinheit.Minutes => timespan.TotalMinutes,
            TimeSpanEinheit.Hours => timespan.TotalHours,
            TimeSpanEinheit.Days => timespan.TotalDays,
            TimeSpanEinheit.Ticks => (double)timespan.Ticks,
            _ => throw new ArgumentException("Ungültige Einheit."),
        };
    }
}
