/*
 * Shows a Druck in a WPF binding as a number in the unit held by Einheit and turns typed text back
 * into a Druck. Convert formats the nullable double from ConvertToDouble; ConvertBack parses the
 * text and calls the factory for the same unit, so both directions depend on one Einheit value. If
 * no setter is called, Einheit stays Bar, the enum's first member.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Converters.WpfConverters
{
    public class DruckConverter : ValueTypeConverter, IValueConverter
    {
        public DruckEinheit Einheit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // parameter must be a format string: with "{0:F2}", culture de-DE and 1.5 in Bar the
            // result is "1,50", and a null double formats as empty text.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double druckWert;
            if (value is double)
                druckWert = (double)value;
            else
            {
                var druckStr = (string)value;
                if (string.IsNullOrEmpty(druckStr))
                {
                    return null;
                }
                else if (!double.TryParse(druckStr, NumberStyles.Float, culture, out druckWert))
                {
                    // Float rejects group separators, so "1.000" fails under de-DE; UnsetValue
                    // keeps the binding from updating its source.
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return Druck.FromBar(druckWert);
                case DruckEinheit.HPa:
                    return Druck.FromHPa(druckWert);
                case DruckEinheit.Pa:
                    return new Druck(druckWert);

                default:
                    return null;
            }

        }

        public override double? ConvertToDouble(object value)
        {
            var druck = value as Druck?;
            if (druck == null)
            {
                return null;
            }

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return druck.Value.InBar;
                case DruckEinheit.HPa:
                    return (double?)druck.Value.InHPa;
                case DruckEinheit.Pa:
                    return (double?)druck.Value.InPa;

                default:
                    // An undefined Einheit throws here, whereas ConvertBack returns null for it.
                    throw new ArgumentException("Ungültige Einheit.");
            }
        }
    }
}
