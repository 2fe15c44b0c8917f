/*
 * Shows a Druck in a WPF binding as a number in the unit picked by Einheit, and turns typed text
 * back into a Druck. Convert gets the number from ConvertToDouble and formats it with the
 * binding's culture. ConvertBack parses text, or takes a double as is, and calls the factory for
 * the same unit. A value therefore only round-trips when Einheit is the same in both directions.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class DruckConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        /// <summary>
        /// No constructor sets this, so it starts at the enum's zero value until XAML or code
        /// assigns it.
        /// </summary>
        public DruckEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter must be a format string such as "{0:F2}": 1.5 bar under de-DE gives
            // "1,50". A null from ConvertToDouble is formatted as empty text.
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
                // Input that is neither double nor string throws InvalidCastException here. Null
                // arrives as a null string and returns null below.
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // NumberStyles.Float accepts a sign, a decimal point and an exponent but no group
                // separators. Under de-DE, "1,5" parses to 1.5, while "1.000" fails. The binding
                // then receives UnsetValue, meaning no value.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return Druck.FromBar(doubleValue);

                case DruckEinheit.HPa:
                    return Druck.FromHPa(doubleValue);

                case DruckEinheit.Pa:
                    // Pascal maps straight onto the constructor, with no factory.
                    return new Druck(doubleValue);

                case DruckEinheit.Psi:
                    return Druck.FromPsi(doubleValue);

                // An unlisted unit yields null here, but makes ConvertToDouble throw.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            Druck wert;
            if (value is Druck)
            {
                wert = (Druck)value;
            }
            else
            {
                // A value of any other type, including null, gives null, which Convert shows as
                // empty text.
                return null;
            }

            switch (Einheit)
            {
                case DruckEinheit.Bar:
                    return wert.InBar;
                case DruckEinheit.HPa:
                    return wert.InHPa;
                case DruckEinheit.Pa:
                    return wert.InPa;
                case DruckEinheit.Psi:
                    return wert.InPsi;
                default:
                    throw new InvalidUnitException("DruckConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
