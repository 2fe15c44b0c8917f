/*
 * Converts a Druck for display as a number in the pressure unit set by Einheit, and parses typed
 * numbers back into a Druck in that unit. ConvertToDouble does the unit read-out for Convert.
 * ConvertBack takes a double unchanged or parses text with the binding culture.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Talrovel.Common.WPF.Converters.WpfConverters
{

    public class DruckConverter : ValueTypeConverter, IValueConverter
    {
        public DruckEinheit Einheit { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter != null)
            {
                return string.Format(culture, (string)parameter, ConvertToDouble(value));
            }
            else
            {
                // With no parameter, the "{0}" format turns a null result, such as one from a
                // non-Druck value, into an empty string.
                return string.Format(culture, "{0}", ConvertToDouble(value));
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double parsedValue;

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
                    // A failed parse returns UnsetValue so the source keeps its old value; empty
                    // text returns null.
                    return DependencyProperty.UnsetValue;
                }
            }

            // Pa is passed straight to the constructor, while Bar and HPa go through factory
            // methods; undefined Einheit values give null.
            return Einheit switch
            {
                DruckEinheit.Bar => Druck.FromBar(parsedValue),
                DruckEinheit.HPa => Druck.FromHPa(parsedValue),
                DruckEinheit.Pa => new Druck(parsedValue),
                _ => null
            };
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is Druck)) return null;

            Druck druck = (Druck)value;

            return Einheit switch
            {
                DruckEinheit.Bar => druck.InBar ,
                DruckEinheit.HPa => druck.InHPa,
                DruckEinheit.Pa => druck.InPa,
                _ => throw new ArgumentException("Ungültige Einheit."),
            };
        }
    }

}
