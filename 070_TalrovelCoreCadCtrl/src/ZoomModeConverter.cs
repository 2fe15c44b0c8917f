/*
 * Converts a ZoomMode to its int value for binding and an int back to ZoomMode; null becomes null
 * one way and 0 the other.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Talrovel.Core.CadCtrl
{
    public class ZoomModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (null == value)
                return null;

            return (int)(ZoomMode)value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (null == value)
                return 0;

            return (ZoomMode)((int)value);
        }
    }
}
