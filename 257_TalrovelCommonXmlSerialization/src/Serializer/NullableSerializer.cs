/*
 * Handles Nullable<T> by passing the underlying type T to the owning XmlSerializer, so the schema
 * entry and the written value are those of T. A null value produces no node. Reading looks up an
 * attribute by name, ignoring case. A missing or empty attribute gives null; otherwise
 * DeserializeValue reads the node as T.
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

    internal class NullableSerializer : IXmlObjectSerializer
    {
        private readonly XmlSerializer _xmlSerializer;

        public NullableSerializer(XmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        public bool CanHandleType(Type type, bool isListElement) => Nullable.GetUnderlyingType(type) != null;

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema) => _xmlSerializer.CreateSchemaObject(name, Nullable.GetUnderlyingType(type), null, xmlSchema, false);

        public object? DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            var value = GetValueFromAttribute(xmlNode, name);
            if (targetType == typeof(string))
            {
                return value;
            }

            var underlyingType = Nullable.GetUnderlyingType(targetType);
            if (!string.IsNullOrEmpty(value))
            {
                // Example: Count="5" on an int? is read as an int, while Count="" or no Count
                // attribute returns null below.
                return _xmlSerializer.DeserializeValue(name, xmlNode, underlyingType);
            }

            return null;
        }

        public XmlNode? SerializeObject(string name, object? o, XmlNode parent, Type type)
        {
            if (o == null)
            {
                // No node is produced, so the attribute is absent and reading later maps it back
                // to null.
                return null;
            }

            var t = Nullable.GetUnderlyingType(type);
            // Written with the underlying type and the flag cleared, so an int? value is written
            // exactly like an int.
            return _xmlSerializer.SerializeObject(name, o, parent, false, t);
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        private static string? GetValueFromAttribute(XmlNode? parent, string attributeName)
        {
            // Names are compared ignoring case. If two attributes differ only in case,
            // SingleOrDefault throws InvalidOperationException.
            var attribute = parent?.Attributes.OfType<XmlAttribute>().SingleOrDefault(a => string.Compare(a.Name, attributeName, true, CultureInfo.InvariantCulture) == 0);

            if (attribute == null)
            {
                return null;
            }

            return attribute.Value;
        }
    }
}
