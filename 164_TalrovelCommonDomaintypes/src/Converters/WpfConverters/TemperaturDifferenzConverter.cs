/*
 * Converts a TemperaturDifferenz to its InKelvin number for display and parses typed numbers back
 * into one through FromKelvin. It has no unit setting; Convert formats whatever ConvertToDouble
 * returns.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class TemperaturDifferenzConverter : ValueTypeConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // parameter must be a format string; a value that is not a TemperaturDifferenz yields
            // null, which formats as empty text.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double temperaturDifferenz;
            if (value is double)
                temperaturDifferenz = (double)value;
            else
            {
                // Input that is neither string nor double throws InvalidCastException on this
                // cast.
                var temperaturDifferenzStr = (string)value;
                if (string.IsNullOrEmpty(temperaturDifferenzStr))
                {
                    return null;
                }
                // With de-DE, "5,5" parses as 5.5; text that fails returns UnsetValue, so the
                // binding keeps the previous source value.
                if (!double.TryParse(temperaturDifferenzStr, NumberStyles.Float, culture, out temperaturDifferenz))
                {
                    return DependencyProperty.UnsetValue;
                }

            }

            return TemperaturDifferenz.FromKelvin(temperaturDifferenz);
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is TemperaturDifferenz))
                return null;

            return ((TemperaturDifferenz)value).InKelvin;
        }
    }
}
