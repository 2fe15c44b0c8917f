/*
 * Shows an item of the sorted selection lists as text: an enum value by its description, any
 * other value by its ToString.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Talrovel.Common;

namespace Talrovel.Common.WpfTelerik
{
    public class ParameterToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Enum enumValue ? enumValue.GetDescription() : value?.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
