/*
 * Shows a volume flow of a ventilation symbol in m³/h and reads it back from what the user types,
 * with or without the unit. Written from its caller (DHCIObjRLTSymbol.GetCustomProperties).
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Talrovel.Interface.DHCI
{
    internal class VolStrConverter : DoubleConverter
    {
        private const string Unit = "m³/h";

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string text)
                return double.Parse(text.Replace(Unit, string.Empty).Trim(), NumberStyles.Float, culture ?? CultureInfo.CurrentCulture);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is double flow)
                return string.Format(culture ?? CultureInfo.CurrentCulture, "{0:0.##} {1}", flow, Unit);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
