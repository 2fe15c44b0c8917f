/*
 * Binds a Länge to a text field as a plain number in the unit chosen by Einheit, which is meter
 * unless set otherwise. Convert turns the length into a double through ConvertToDouble and formats
 * it, using the converter parameter as format string if one is given. ConvertBack takes a double
 * or parses text in the binding's culture and builds the Länge through the factory of the same
 * unit. Both directions must therefore use one Einheit.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class LängeValueConverter : ValueTypeConverter, IValueConverter
    {
        public LängenEinheit Einheit { get; set; }

        public LängeValueConverter()
        {
            Einheit = LängenEinheit.Meter;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is a composite format string such as "{0:F2}". A value that is not a
            // Länge gives a null double, which string.Format renders as empty text.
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
                var laengenStr = (string)value;
                if (String.IsNullOrEmpty(laengenStr))
                {
                    // Empty text gives null. Text that is not a number gives UnsetValue, so the
                    // binding writes nothing back.
                    return null;
                }
                else if (!double.TryParse(laengenStr, NumberStyles.Float, culture, out laengenWert))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            // An Einheit without a case here makes ConvertBack return null, while ConvertToDouble
            // throws for the same Einheit.
            switch (Einheit)
            {
                case LängenEinheit.Meter:
                    return Länge.FromMeter(laengenWert);
                case LängenEinheit.Dezimeter:
                    return Länge.FromDm(laengenWert);
                case LängenEinheit.Zentimeter:
                    return Länge.FromCm(laengenWert);
                case LängenEinheit.Millimeter:
                    return Länge.FromMilliMeter(laengenWert);

                default:
                    return null;
            }

        }

        public override double? ConvertToDouble(object value)
        {
            Länge laenge;

            var convertLaenge = value as Länge?;
            if (convertLaenge == null)
            {
                return null;
            }
            laenge = convertLaenge.Value;

            switch (Einheit)
            {
                case LängenEinheit.Meter:
                    return laenge.InMeter;
                case LängenEinheit.Dezimeter:
                    return laenge.InDm;
                case LängenEinheit.Zentimeter:
                    return laenge.InCm;
                case LängenEinheit.Millimeter:
                    return laenge.InMilliMeter;

                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }

    }
}
