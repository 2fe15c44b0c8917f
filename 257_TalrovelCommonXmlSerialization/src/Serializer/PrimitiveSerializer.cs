/*
 * Handles CLR primitives and strings, which are always written as XML attributes rather than
 * elements. Writing formats the value with the invariant culture into a new, unattached attribute.
 * Reading finds the attribute by name, ignoring case, and converts it back with
 * Convert.ChangeType. The schema gets an xs:attribute whose type is looked up by the CLR type
 * name.
 */
namespace Talrovel.Common.XmlSerialization.Serializer
{
    #region Using Directives

    using System;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using System.Xml.Schema;

    #endregion

    internal class PrimitiveSerializer : IXmlObjectSerializer
    {
        /// <summary>
        /// IsPrimitive covers bool, char, the integer types, IntPtr, UIntPtr, double and float, but
        /// not decimal or string, so string is added explicitly.
        /// </summary>
        public bool CanHandleType(Type type, bool isListElement) => type.IsPrimitive || type == typeof(string);

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema) => new XmlSchemaAttribute { Name = name, SchemaTypeName = ClrType2SchemaType(type) };

        public object? DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var value = GetValueFromAttribute(xmlNode, name);

            // Strings are returned unchanged, so a missing attribute gives null rather than an
            // empty string.
            if (targetType == typeof(string))
            {
                return value;
            }

            if (value != null)
            {
                // The invariant culture keeps "1.5" meaning one and a half everywhere. Text that
                // doesn't fit the target type throws FormatException or OverflowException.
                return Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
            }

            // A missing attribute yields null for every target type, value types included.
            return null;
        }

        public XmlNode? SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            // The document creates the attribute but doesn't attach it; the caller appends it
            // where it belongs.
            var attribute = parent.OwnerDocument.CreateAttribute(name);

            // For example, true becomes "True" and 1.5 becomes "1.5".
            attribute.Value = Convert.ToString(o, CultureInfo.InvariantCulture);

            return attribute;
        }

        private static XmlQualifiedName ClrType2SchemaType(Type type)
        {
            // Matching uses Type.Name only, so the namespace is ignored. Any type not listed, Char
            // included, falls back to xs:string.
            switch (type.Name)
            {
                case "Uri":
                    // The xs prefix is part of the local name here, and the qualified name has no
                    // namespace.
                    return new XmlQualifiedName("xs:anyURI");
                case "Byte[]":
                    return new XmlQualifiedName("xs:base64Binary");
                case "Boolean":
                    return new XmlQualifiedName("xs:boolean");
                case "SByte":
                    return new XmlQualifiedName("xs:byte");
                case "DateTime":
                    return new XmlQualifiedName("xs:dateTime");
                case "Double":
                    return new XmlQualifiedName("xs:double");
                case "TimeSpan":
                    return new XmlQualifiedName("xs:duratio");
                case "String[]":
                    return new XmlQualifiedName("xs:ENTITIES");
                case "Single":
                    return new XmlQualifiedName("xs:float");
                case "Int32":
                    return new XmlQualifiedName("xs:int");
                case "Decimal":
                    return new XmlQualifiedName("xs:integer");
                case "Int64":
                    return new XmlQualifiedName("xs:long");
                case "XmlQualifiedName":
                    return new XmlQualifiedName("xs:QName");
                case "Int16":
                    return new XmlQualifiedName("xs:short");
                case "String":
                    return new XmlQualifiedName("xs:string");
                case "Byte":
                    return new XmlQualifiedName("xs:unsignedByte");
                case "UInt32":
                    return new XmlQualifiedName("xs:unsignedInt");
                case "UInt64":
                    return new XmlQualifiedName("xs:unsignedLong");
                case "UInt16":
                    return new XmlQualifiedName("xs:unsignedShort");
                default:
                    return new XmlQualifiedName("xs:string");
            }
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private static string? GetValueFromAttribute(XmlNode? parent, string attributeName)
        {
            // Same lookup as in NullableSerializer: names are compared ignoring case, and two
            // attributes that differ only in case make SingleOrDefault throw.
            var attribute = parent?.Attributes.OfType<XmlAttribute>().SingleOrDefault(a => string.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);

            if (attribute == null)
            {
                return null;
            }

            return attribute.Value;
        }
    }
}
