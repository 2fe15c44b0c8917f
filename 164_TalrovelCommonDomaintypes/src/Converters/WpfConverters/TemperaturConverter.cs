/*
 * Binds a Temperatur through InGradC and FromGradC, with no unit property. ConvertToDouble reads
 * InGradC, Convert formats it, and ConvertBack parses the input and calls Temperatur.FromGradC.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class TemperaturConverter : ValueTypeConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            // Without a parameter, a null double gives string.Empty through ??; otherwise the
            // culture formats it, e.g. 21.5 under de-DE gives "21,5".
            return ConvertToDouble(value)?.ToString(culture) ?? string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double temperatur;
            if (value is double)
                temperatur = (double)value;
            else
            {
                var temperaturStr = (string)value;
                if (string.IsNullOrEmpty(temperaturStr))
                {
                    return null;
                }
                // Unparsable text returns UnsetValue, leaving the bound Temperatur unchanged; null
                // or empty text returns null.
                if (!double.TryParse(temperaturStr, NumberStyles.Float, culture, out temperatur))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            return Temperatur.FromGradC(temperatur);
        }

        public override double? ConvertToDouble(object value)
        {
            // Null and non-Temperatur values give null.
            if (!(value is Temperatur))
                return null;

            return ((Temperatur)value).InGradC;
        }
    }
}
