/*
 * Shows a Länder value as the text of its DescriptionAttribute and reads such a text back, for
 * string conversions only; members without a description use their name both ways.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Talrovel.Common.ProjectData.Model;

namespace Talrovel.Common.WPF.Converter.TypeConverter
{
    /// <summary>
    /// Konvertiert die Länder-Enum einer Eigenschaft anhand ihres DescriptionAttribute in den lesbaren Text und zurück.
    /// Die Konfiguration erzeugt ihn ohne Argumente.
    /// </summary>
    public class LänderConverter : EnumConverter
    {
        public LänderConverter() : base(typeof(Länder))
        {
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value that is no named member makes GetName return null, and GetField then throws.
            var field = EnumType.GetField(Enum.GetName(EnumType, value));
            var description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description == null ? value.ToString() : description.Description;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Finds the first field whose description equals the text exactly, case included.
            var field = EnumType.GetFields().FirstOrDefault(f =>
                ((DescriptionAttribute)Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute)))?.Description == (string)value);
            // With no match the text is parsed as a member name or number, and Enum.Parse throws
            // for anything else.
            return Enum.Parse(EnumType, field != null ? field.Name : (string)value);
        }
    }
}
