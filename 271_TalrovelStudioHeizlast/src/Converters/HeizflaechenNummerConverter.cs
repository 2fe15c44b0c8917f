/*
 * Type converter for heating-surface numbers. It shows a long number as a zero-padded string and
 * zero as an empty string, and it parses strings back to long, so an empty entry and zero map onto
 * each other in both directions.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Talrovel.Studio.CadApi.EntityObjectModel.EntityModel;
using Talrovel.Studio.CadApi.GraphicPrimitives;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.Heizlast.Converters
{
    class HeizflaechenNummerConverter : StringConverter
    {
        #region public override object ConvertTo(context, culture, value, destinationType)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null value converts to null before the destination type is checked.
            if (value == null)
            {
                return null;
            }

            // Only string targets are accepted; any other destination type throws
            // InvalidOperationException.
            if (destinationType != typeof(String))
            {
                throw new InvalidOperationException("The passed type is not a supported conversion type!");
            }

            if (value is long)
            {
                // Konvertierung von Number nach String
                if ((long) value == 0)
                {
                    return "";
                }
                // The leading 0 forces at least five digits, so 42 becomes 00042, while a longer
                // number such as 1234567 is shown in full.
                return string.Format("{0:0####}", (long) value);
            }
            else
            {
                // Konvertierung von String nach String (also eigentlich ein NOOP)
                return (string) value;
            }

        }
        #endregion

        #region public override bool CanConvertFrom(context, sourceType)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Claims every source type, but ConvertFrom still casts the value to string, so a
            // non-string source throws InvalidCastException there.
            return true;
        }
        #endregion

        #region public override object ConvertFrom(context, culture, value)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            var stringWert = (string) value;
            if (string.IsNullOrEmpty(stringWert))
            {
                // Null or empty input yields 0L, the counterpart of ConvertTo showing zero as an
                // empty string.
                return 0L;
            }

            // long.Parse throws FormatException for non-numeric text and OverflowException for
            // text beyond the long range.
            var intWert = long.Parse(stringWert);
            return intWert;
        }
        #endregion
    }
}
