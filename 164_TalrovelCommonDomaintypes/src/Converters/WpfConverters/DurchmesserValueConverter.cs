/*
 * Converts between a Durchmesser and its numeric text in a WPF binding, in the length unit chosen
 * by Einheit. The constructor sets Meter, so a converter declared in XAML without Einheit reads
 * and writes meters. ConvertToDouble picks the matching In… property for display and ConvertBack
 * picks the matching From… factory for input, so both directions follow the same Einheit.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class DurchmesserValueConverter : ValueTypeConverter, IValueConverter
    {
        public LängenEinheit Einheit { get; set; }

        public DurchmesserValueConverter()
        {
            Einheit = LängenEinheit.Meter;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // parameter is cast to string and used as the format, e.g. "{0:0.#} mm" turns 25.0
            // into "25 mm".
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double laengenWert;
            if (value is double)
                laengenWert = (double)value;
            else
            {
                // A double skips parsing; other non-string values throw InvalidCastException on
                // this cast.
                var laengenStr = (string)value;
                if (string.IsNullOrEmpty(laengenStr))
                {
                    return null;
                }
                else if (!double.TryParse(laengenStr, NumberStyles.Float, culture, out laengenWert))
                {
                    // With de-DE, "12,5" parses as 12.5, while "12.5" fails because Float
                    // disallows group separators; UnsetValue then leaves the source untouched.
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case LängenEinheit.Meter:
                    return Durchmesser.FromMeter(laengenWert);
                case LängenEinheit.Dezimeter:
                    return Durchmesser.FromDm(laengenWert);
                case LängenEinheit.Zentimeter:
                    return Durchmesser.FromCm(laengenWert);
                case LängenEinheit.Millimeter:
                    return Durchmesser.FromMilliMeter(laengenWert);

                default:
                    // Returned only for an undefined LängenEinheit value.
                    return null;
            }

        }

        public override double? ConvertToDouble(object value)
        {
            Durchmesser durchmesser;

            var convertDurchmesser = value as Durchmesser?;
            // Anything but a boxed Durchmesser, including null, yields null.
            if (convertDurchmesser == null)
            {
                return null;
            }
            durchmesser = convertDurchmesser.Value;

            switch (Einheit)
            {
                case LängenEinheit.Meter:
                    return durchmesser.InMeter;
                case LängenEinheit.Dezimeter:
                    return durchmesser.InDm;
                case LängenEinheit.Zentimeter:
                    return durchmesser.InCm;
                case LängenEinheit.Millimeter:
                    return durchmesser.InMilliMeter;

                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
