using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converter;

/// <summary>
/// Turns true into false and false into true, both ways (e.g. "enabled while no command is active").
/// </summary>
public class BooleanInvertConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b ? !b : value;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => value is bool b ? !b : value;
}
