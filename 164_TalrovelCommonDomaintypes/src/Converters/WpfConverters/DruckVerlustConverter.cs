/*
 * Binds a DruckVerlust to text in WPF, using the unit set in Einheit, which defaults to Bar.
 * ConvertToDouble reduces the value to a double in that unit and Convert formats it. ConvertBack
 * parses a double or a string and rebuilds a DruckVerlust through the matching factory, or through
 * the constructor for Pa.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;
using System.Globalization;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class DruckVerlustConverter : ValueTypeConverter, IValueConverter
    {
        public DruckEinheit Einheit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
                return String.Format(culture, (string)parameter, ConvertToDouble(value));

            return String.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double druckWert;
            if (value is double)
                druckWert = (double)value;
            else
            {
                // Values other than double or string throw InvalidCastException here; null passes
                // on as an empty string and returns null.
                var druckStr = (string)value;
                if (string.IsNullOrEmpty(druckStr))
                {
                    return null;
                }
                else if (!double.TryParse(druckStr, NumberStyles.Float, culture, out druckWert))
                {
                    // Unparsable text such as "abc" returns UnsetValue, so the binding keeps its
                    // source value.
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return DruckVerlust.FromBar(druckWert);
                case DruckEinheit.HPa:
                    return DruckVerlust.FromHPa(druckWert);
                case DruckEinheit.Pa:
                    return new DruckVerlust(druckWert);

                default:
                    // Only an Einheit outside Bar, HPa and Pa reaches this.
                    return null;
            }

        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is DruckVerlust))
                return null;

            var druck = (DruckVerlust) value;

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return (double?)druck.InBar;
                case DruckEinheit.HPa:
                    return (double?)druck.InHPa;
                case DruckEinheit.Pa:
                    return (double?)druck.InPa;

                default:
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
