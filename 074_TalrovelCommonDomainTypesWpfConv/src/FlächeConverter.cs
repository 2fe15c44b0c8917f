/*
 * Binds a Fläche to text in WPF and back, in the unit chosen by Einheit. Convert gets the number
 * for that unit through ConvertToDouble and formats it with the binding culture. ConvertBack takes
 * a double as is or parses the text, then builds a Fläche from that number in the same unit. No
 * constructor sets Einheit, so it holds the enum's zero value until the binding or XAML sets it.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class FlächeConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        public FlächeEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is used as a composite format string for the number. For example, a
            // Fläche of 2.5 m² with Einheit M2 and parameter "{0:F2}" gives "2.50" under en-US and
            // "2,50" under de-DE. A value that is not a Fläche gives null, which string.Format
            // writes as an empty string.
            if (parameter != null)
                return string.Format(culture, (string)parameter, ConvertToDouble(value));

            return string.Format(culture, "{0}", ConvertToDouble(value));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double doubleValue;

            if (value is double)
            {
                doubleValue = (double)value;
            }
            else
            {
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // NumberStyles.Float allows a sign, a decimal point and an exponent but no
                // thousands separator, so under de-DE "1,5" parses to 1.5 while "1.500" fails. A
                // failure returns UnsetValue, which WPF treats as no value, so the source is not
                // updated.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case FlächeEinheit.MM2:
                    return Fläche.FromQuadratMillimeter(doubleValue);

                case FlächeEinheit.M2:
                    return Fläche.FromM2(doubleValue);

                case FlächeEinheit.Ft2:
                    return Fläche.FromFT2(doubleValue);

                case FlächeEinheit.In2:
                    return Fläche.FromIN2(doubleValue);

                // An Einheit without a case here gives null, while ConvertToDouble throws
                // InvalidUnitException for the same unit.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            if (!(value is Fläche wert))
            {
                return null;
            }

            switch (Einheit)
            {
    
                case FlächeEinheit.MM2:
                    return wert.InQuadratMillimeter;

                case FlächeEinheit.M2:
                    return wert.InM2;

                case FlächeEinheit.Ft2:
                    return wert.InQuadratFeet;

                case FlächeEinheit.In2:
                    return wert.InQuadratInch;

                default:
                    throw new InvalidUnitException("FlächeConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
