/*
 * Binds a Wärmeleitfähigkeit to a text field as a plain number; WattProMeterKelvin, set in the
 * constructor, is the only unit handled. Convert formats the number from ConvertToDouble, using
 * the converter parameter as format string if one is given. ConvertBack takes a double or parses
 * text in the binding's culture and builds the value with the Wärmeleitfähigkeit constructor.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class WärmeleitfähigkeitConverter : ValueTypeConverter, IValueConverter
    {
        public WärmeleitfähigkeitEinheit Einheit { get; set; }

        public WärmeleitfähigkeitConverter()
        {
            Einheit = WärmeleitfähigkeitEinheit.WattProMeterKelvin;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value of another type gives a null double, which string.Format renders as empty
            // text.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double waermeleitfähigkeit;
            if (value is double)
                waermeleitfähigkeit = (double)value;
            else
            {
                var waermeleitfähigkeitStr = (string)value;
                if (string.IsNullOrEmpty(waermeleitfähigkeitStr))
                {
                    return null;
                }
                // Unparsable text gives UnsetValue, so nothing is written back; empty text has
                // already given null above.
                if (!double.TryParse(waermeleitfähigkeitStr, NumberStyles.Float, culture, out waermeleitfähigkeit))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case WärmeleitfähigkeitEinheit.WattProMeterKelvin:
                    // The number goes straight into the constructor, not through a From factory as
                    // in the other converters.
                    return new Wärmeleitfähigkeit(waermeleitfähigkeit);

                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is Wärmeleitfähigkeit))
                return null;

            var waermeleitfähigkeit = (Wärmeleitfähigkeit)value;

            switch (Einheit)
            {
                case WärmeleitfähigkeitEinheit.WattProMeterKelvin:
                    return waermeleitfähigkeit.InWattProMeterKelvin;

                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
