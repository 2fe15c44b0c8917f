/*
 * Binds a Regenspende to WPF text in litres per second and hectare, or gallons per hour and square
 * foot. Convert turns the value into a number through ConvertToDouble and formats it with the
 * binding's culture. ConvertBack takes a double, or parses text with that culture, and calls the
 * Regenspende factory for the same Einheit. Einheit has no constructor default.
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
    public class RegenspendeConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        /// <summary>
        /// Unset, it keeps the enum's zero value.
        /// </summary>
        public RegenspendenEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is cast to string and used as the format, and a null number gives "".
            // "{0:F1}" under de-DE shows 150 as "150,0".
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
                // Input types other than string or double throw here. Null or empty text returns
                // null.
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // Text rejected by NumberStyles.Float under the binding's culture returns
                // UnsetValue, leaving the source untouched.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case RegenspendenEinheit.LtrPerSecHa:
                    return Regenspende.FromInLtrProSekHa(doubleValue);

                // GalPerHourSqrFeet goes to the imperial-gallon factory, and UsGalPerHourSqrFeet
                // to the US-gallon one.
                case RegenspendenEinheit.GalPerHourSqrFeet:
                    return Regenspende.FromImperialGalProStdAndSquareFoot(doubleValue);

                case RegenspendenEinheit.UsGalPerHourSqrFeet:
                    return Regenspende.FromUsGalProStdAndSquareFoot(doubleValue);

                // An unknown unit gives null, while ConvertToDouble throws InvalidUnitException.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            Regenspende wert;
            // Any non-Regenspende value, including null, returns null.
            if (value is Regenspende)
            {
                wert = (Regenspende)value;
            }
            else
            {
                return null;
            }

            switch (Einheit)
            {
                case RegenspendenEinheit.LtrPerSecHa:
                    return wert.InLtrProSekHa;

                case RegenspendenEinheit.GalPerHourSqrFeet:
                    return wert.InImperialGalProStdAndSquareFoot;

                case RegenspendenEinheit.UsGalPerHourSqrFeet:
                    return wert.InUsGalProStdAndSquareFoot;

                default:
                    throw new InvalidUnitException("RegenspendeConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
