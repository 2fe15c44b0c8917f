/*
 * Turns a Medium value into its paired description from EnumExtensions.GetAsKeyValuePairs,
 * matching keys by their string form; one-way only.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Utilities;
using System.Globalization;
using System;
using System.Windows.Data;
using System.Linq;

namespace Talrovel.Common.WPF.Converters.WpfConverters;

public class MediumToDescriptionConverter : IValueConverter
{
    /// <summary>
    /// Single throws unless exactly one key matches, and a null value throws on ToString.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => EnumExtensions.GetAsKeyValuePairs<Medium>().Where(medium => medium.Key.ToString() == value.ToString()).Select(medium => medium.Value).Single();

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
