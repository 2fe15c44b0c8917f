/*
 * Maps a nullable int to text and back, falling back to DefaultValue when the text is null, blank
 * or not an integer.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converter;

public class StringToIntegerValueConverter : IValueConverter
{
    public int? DefaultValue { get; set; }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return ((int?)value)?.ToString(culture) ?? string.Empty;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        int? returnValue = DefaultValue;

        // Example: "42" yields 42, while "", "  " or "4.2" leave DefaultValue, which may itself be
        // null.
        if (!string.IsNullOrWhiteSpace(value?.ToString()) && int.TryParse(value.ToString(), out int x))
        {
            returnValue = x;
        }

        return returnValue;
    }
}
