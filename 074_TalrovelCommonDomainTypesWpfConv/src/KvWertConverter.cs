/*
 * Displays a KvWert as a number in the flow unit set in Einheit, either cubic metres, litres, US
 * gallons or gallons, and rebuilds a KvWert from edited text or a double. Convert relies on
 * ConvertToDouble and culture-aware string formatting. ConvertBack parses with the same culture
 * and calls the factory for the same unit. A unit missing from ConvertBack gives null, but one
 * missing from ConvertToDouble throws.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;
using System;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class KvWertConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        public KvWertEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region Konstruktor

        public KvWertConverter()
        {
            // M3ProH is the unit used when Einheit is not set.
            Einheit = KvWertEinheit.M3ProH;
        }

        #endregion Konstruktor

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter is cast to string and used as a format; "{0:F3}" prints three
            // decimals. A null result from ConvertToDouble formats as "".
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
                // This cast fails for any type other than string. A null or empty string ends with
                // a null result.
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // NumberStyles.Float rejects group separators, so under en-US "1,000" fails and
                // UnsetValue is returned, leaving the bound KvWert unchanged.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case KvWertEinheit.M3ProH:
                    return KvWert.FromM3ProH(doubleValue);

                case KvWertEinheit.LtrProH:
                    return KvWert.FromLiterProH(doubleValue);

                // UsGalProM and GalProM use separate factories, so the two gallon units are not
                // interchangeable.
                case KvWertEinheit.UsGalProM:
                    return KvWert.FromUsGalProM(doubleValue);

                case KvWertEinheit.GalProM:
                    return KvWert.FromGalProM(doubleValue);

                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            // A null value returns at once. The type test below also sends every non-KvWert value
            // to null.
            if (value == null) {
                return null;
            }

            KvWert wert;
            if (value is KvWert)
            {
                wert = (KvWert)value;
            }
            else
            {
                return null;
            }

            switch (Einheit)
            {
                case KvWertEinheit.M3ProH:
                    return wert.InM3ProH;
                case KvWertEinheit.LtrProH:
                    return wert.InLProH;
                case KvWertEinheit.UsGalProM:
                    return wert.InUsGalProM;
                case KvWertEinheit.GalProM:
                    return wert.InGalProM;
                default:
                    throw new InvalidUnitException("KvWertConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
