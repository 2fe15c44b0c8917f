/*
 * Maps a KvWert to and from numeric text for WPF bindings. Einheit chooses the unit; its nested
 * enum has only M3ProH, which the constructor also sets. ConvertToDouble feeds Convert, and
 * ConvertBack parses input and calls KvWert.FromM3ProH.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class KvWertConverter : ValueTypeConverter, IValueConverter
    {
        public enum KvWertEinheit
        {
            M3ProH
        }

        public KvWertEinheit Einheit { get; set; }

        public KvWertConverter()
        {
            Einheit = KvWertEinheit.M3ProH;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A non-string parameter throws InvalidCastException; a null double from
            // ConvertToDouble formats as empty text.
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
                // Float accepts forms such as "-2,5" or "1E2" under de-DE; anything unparsable
                // returns UnsetValue, so the source keeps its value.
                if (!double.TryParse(verhaeltniswertStr, NumberStyles.Float, culture, out verhaeltniswert))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case KvWertEinheit.M3ProH:
                    return KvWert.FromM3ProH(verhaeltniswert);

                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            // Null returns null; a boxed KvWert? with a value arrives as a boxed KvWert, so any
            // other non-null type makes the unboxing below throw InvalidCastException.
            if (value == null)
                return null;

            KvWert kvWert;
            if (value is KvWert)
                kvWert = (KvWert)value;
            else
                kvWert = ((KvWert?)value).Value;

            switch (Einheit)
            {
                case KvWertEinheit.M3ProH:
                    return (double?)kvWert.InM3ProH;

                default:
                    // Only an undefined KvWertEinheit reaches this.
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
