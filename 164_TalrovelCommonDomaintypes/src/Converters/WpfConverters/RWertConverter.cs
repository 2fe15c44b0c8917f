/*
 * Converts an RWert to numeric text and back for WPF bindings, through the unit HPaProM, which the
 * constructor sets and which is the only member of RWertEinheit. ConvertToDouble supplies the
 * number that Convert formats; ConvertBack parses a double or a string and calls
 * Hydraulik.RWert.FromHPaProM.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class RWertConverter : ValueTypeConverter, IValueConverter
    {
        public RWertEinheit Einheit { get; set; }

        public RWertConverter()
        {
            Einheit = RWertEinheit.HPaProM;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // parameter must be a format string; a null RWert formats as empty text.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double rWert;
            if (value is double)
                rWert = (double)value;
            else
            {
                var rWertStr = (string)value;
                if (string.IsNullOrEmpty(rWertStr))
                {
                    return null;
                }
                // Float permits a sign, a decimal separator and an exponent for the culture, but
                // not group separators; failures return UnsetValue and leave the source unchanged.
                if (!double.TryParse(rWertStr, NumberStyles.Float, culture, out rWert))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case RWertEinheit.HPaProM:
                    return Hydraulik.RWert.FromHPaProM(rWert);
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            // Only a boxed RWert produces a number; null or any other type returns null.
            var rWert = value as RWert?;
            if (rWert == null)
                return null;

            switch (Einheit)
            {
                case RWertEinheit.HPaProM:
                    return rWert.Value.InHPaProM;
                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
