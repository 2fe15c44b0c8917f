/*
 * Converts HeizflaechenNummer values to and from text for property grids and other TypeDescriptor
 * users. Writing a value uses its ToString, and reading one passes the string to the
 * HeizflaechenNummer constructor. Anything else goes to the StringConverter base.
 */
using Talrovel.Core.EntityModel.Heating.Logic;
using System;
using System.ComponentModel;

namespace Talrovel.Core.EntityModel.Heating.Converters
{
    class HeizflaechenNummerConverter : StringConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is HeizflaechenNummer)
            {
                // A value that is not a HeizflaechenNummer falls through to the base conversion.
                return (value as HeizflaechenNummer).ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // This reports HeizflaechenNummer itself as a source type. String sources are still
            // reported through the base StringConverter.
            if (sourceType == typeof(HeizflaechenNummer) as Type)
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                // Parsing and checking the text is left to the HeizflaechenNummer constructor. A
                // round trip therefore works only if ToString produces text that constructor
                // accepts.
                return new HeizflaechenNummer(value as string);
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
