/*
 * Converts a ZetaWert to its plain number for display and wraps parsed input in a new ZetaWert.
 * There is no unit choice, so ConvertToDouble just returns the wrapped Value.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class ZetaValueConverter : ValueTypeConverter, IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string parameter throws InvalidCastException; a value that is not a ZetaWert
            // formats as empty text.
            if (parameter != null)
                return String.Format(culture, (string)parameter, ConvertToDouble(value));

            return String.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double zeta;
            if (value is double)
                zeta = (double)value;
            else
            {
                // Input that is neither double nor string throws on this cast.
                var zetaStr = (string)value;
                if (String.IsNullOrEmpty(zetaStr))
                {
                    return null;
                }
                // Unparsable text returns UnsetValue, so the binding leaves its source alone; null
                // or empty text returns null.
                if (!double.TryParse(zetaStr, NumberStyles.Float, culture, out zeta))
                {
                    return DependencyProperty.UnsetValue;
                }

            }

            return new ZetaWert(zeta);
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is ZetaWert))
                return null;

            var zeta = (ZetaWert)value;

            return zeta.Value;
        }
    }
}
