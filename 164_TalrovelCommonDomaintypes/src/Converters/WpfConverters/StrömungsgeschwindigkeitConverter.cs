/*
 * Binds a StrömungsGeschwindigkeit to a text field as a plain number; MeterProSec, set in the
 * constructor, is the only unit handled. Convert formats the number from ConvertToDouble, using
 * the converter parameter as format string if one is given. ConvertBack takes a double or parses
 * text in the binding's culture and rebuilds the value through FromMeterProSec.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class StrömungsgeschwindigkeitConverter : ValueTypeConverter, IValueConverter
    {
        public StrömungsgeschwindigkeitEinheit Einheit { get; set; }

        public StrömungsgeschwindigkeitConverter()
        {
            Einheit = StrömungsgeschwindigkeitEinheit.MeterProSec;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a StrömungsGeschwindigkeit gives a null double, which
            // string.Format renders as empty text.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double verhaeltniswert;
            if (value is double)
                verhaeltniswert = (double)value;
            else
            {
                var verhaeltniswertStr = (string)value;
                if (String.IsNullOrEmpty(verhaeltniswertStr))
                {
                    return null;
                }
                // Empty text has already given null above. Text that is not a number gives
                // UnsetValue, so no value is written back.
                if (!double.TryParse(verhaeltniswertStr, NumberStyles.Float, culture, out verhaeltniswert))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case StrömungsgeschwindigkeitEinheit.MeterProSec:
                    return StrömungsGeschwindigkeit.FromMeterProSec(verhaeltniswert);

                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is StrömungsGeschwindigkeit))
                return null;

            var strömungsGeschwindigkeit = (StrömungsGeschwindigkeit)value;

            switch (Einheit)
            {
                case StrömungsgeschwindigkeitEinheit.MeterProSec:
                    return strömungsGeschwindigkeit.InMeterProSec;

                // Any other Einheit throws here, whereas ConvertBack returns null for it.
                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
