/*
 * Presents an RWert in Pa/m, hPa/m or psi/ft, chosen by Einheit, which starts at HPaProM. Convert
 * formats the number from ConvertToDouble with the binding's culture. ConvertBack turns a double
 * or culture-parsed text into an RWert using the same unit. The PaProM case reads Value and writes
 * through the constructor, so that unit passes the stored number through with no factor.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.DomainTypes.WpfConverter.Exceptions;
using Talrovel.Common.DomainTypes.WpfConverter.Extensions;

namespace Talrovel.Common.DomainTypes.WpfConverter.WpfConverters
{
    public class RWertConverter : ValueTypeConverter, IValueConverter
    {
        #region Eigenschaften

        public RWertEinheit Einheit { get; set; }

        #endregion Eigenschaften

        #region Konstruktor

        public RWertConverter()
        {
            // hPa/m is the unit used when Einheit is not set.
            Einheit = RWertEinheit.HPaProM;
        }

        #endregion Konstruktor

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A string parameter acts as the format, and any other type throws on the cast. A null
            // number prints as empty text.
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
                // Null or "" leads to a null result. Values of other types throw
                // InvalidCastException.
                var stringValue = (string)value;

                if (string.IsNullOrEmpty(stringValue))
                {
                    return null;
                }

                // Float style with the binding's culture. Under de-DE, "2,5" gives 2.5, then
                // FromHPaProM applies. Failure returns UnsetValue, so nothing is written back.
                if (!double.TryParse(stringValue, NumberStyles.Float, culture, out doubleValue))
                {
                    return DependencyProperty.UnsetValue;
                }
            }

            switch (Einheit)
            {
                case RWertEinheit.PaProM:
                    // The constructor takes the raw stored number, which pairs with Value in
                    // ConvertToDouble.
                    return new RWert(doubleValue);

                case RWertEinheit.HPaProM:
                    return RWert.FromHPaProM(doubleValue);

                case RWertEinheit.PsiProFt:
                    return RWert.FromPsiProFt(doubleValue);

                // Null for an unlisted unit, whereas ConvertToDouble throws for the same case.
                default:
                    return null;
            }
        }

        public override double? ConvertToDouble(object value)
        {
            // Null or a non-RWert value yields null before the cast below, so the cast cannot
            // fail.
            if (!(value is RWert))
            {
                return null;
            }

            RWert wert = (RWert) value;

            switch (Einheit)
            {
                case RWertEinheit.PaProM:
                    return wert.Value;
                case RWertEinheit.HPaProM:
                    return wert.InHPaProM;
                case RWertEinheit.PsiProFt:
                    return wert.InPsiProFt;
                default:
                    throw new InvalidUnitException("RWertConverter", Einheit.ToString());
            }
        }

        #endregion IValueConverter Members
    }
}
