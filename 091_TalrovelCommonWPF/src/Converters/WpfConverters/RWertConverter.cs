/*
 * Shows an RWert as a number in PaProM or HPaProM, as chosen by Einheit, and builds an RWert back
 * from entered numbers. The constructor sets Einheit to HPaProM. PaProM is treated as the raw
 * unit: ConvertBack passes the number to the constructor, and ConvertToDouble reads Value
 * directly.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters
{
    public class RWertConverter : ValueTypeConverter, IValueConverter
    {
        public RWertEinheit Einheit { get; set; }

        public RWertConverter()
        {
            Einheit = RWertEinheit.HPaProM;
        }

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (parameter != null)
            {
                return string.Format(culture, (string)parameter, ConvertToDouble(value));
            }
            else
            {
                // When the value is not an RWert, ConvertToDouble returns null, and "{0}" renders
                // that as an empty string.
                return string.Format(culture, "{0}", ConvertToDouble(value));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double parsedValue;

            // A double is taken unchanged. Other input is cast to string, with empty text giving
            // null and unparseable text giving UnsetValue.
            if (value is double d)
            {
                parsedValue = d;
            }
            else
            {
                var s = (string)value;

                if (string.IsNullOrEmpty(s))
                {
                    return null;
                }

                if (!double.TryParse(s, System.Globalization.NumberStyles.Float, culture, out parsedValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            // Einheit values other than the two listed give null here but throw in
            // ConvertToDouble.
            return Einheit switch
            {
                RWertEinheit.PaProM => new RWert(parsedValue),
                RWertEinheit.HPaProM => RWert.FromHPaProM(parsedValue),
                _ => null
            };
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is RWert)) return null;

            RWert rWert= (RWert)value;

            return Einheit switch
            {
                RWertEinheit.PaProM => rWert.Value,
                RWertEinheit.HPaProM => rWert.InHPaProM,
                _ => throw new ArgumentException("Ungültige Einheit."),
            };
        }
    }
}
