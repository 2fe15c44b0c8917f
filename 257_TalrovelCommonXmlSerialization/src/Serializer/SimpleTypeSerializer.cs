/*
 * Writes objects that wrap a single value (for example a class whose only public property is an
 * int, a string, an enum or another such wrapper) as one XML attribute, and reads them back.
 * Writing follows the chain of first properties down to the innermost value and writes it with
 * invariant culture. Reading parses the attribute text into the innermost type and then rebuilds
 * each wrapper through its one-parameter constructor. Enum and primitive values are delegated to
 * the two inner serializers only when the schema is built.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;

namespace Talrovel.Common.XmlSerialization.Serializer
{
    internal class SimpleTypeSerializer : IXmlObjectSerializer
    {
        private readonly EnumSerializer _enumSerializer = new EnumSerializer();
        private readonly PrimitiveSerializer _primitiveSerializer = new PrimitiveSerializer();

        /// <summary>
        /// Generic types are turned down even when they wrap a single value.
        /// </summary>
        public bool CanHandleType(Type type, bool isListElement)
        {
            return IsSimpleType(type, isListElement)
                   && !type.IsGenericType;
        }

        /// <summary>
        /// Recursive: the type must be a reference type other than string with exactly one public
        /// property, and that property must be primitive, string, enum or itself such a type. List
        /// elements are always rejected.
        /// </summary>
        private bool IsSimpleType(Type type, bool isListElement)
        {
            if (isListElement || type.IsValueType || type == typeof(string))
                return false;

            var properties = type.GetProperties();
            if (properties.Length != 1)
                return false;

            var property = properties.First();
            if (property.PropertyType.IsPrimitive || property.PropertyType == typeof(string)
                 || property.PropertyType.IsEnum)
                return true;

            return IsSimpleType(property.PropertyType, false);
        }

        public XmlSchemaAnnotated CreateSchemaObject(string name, Type type, XmlSchema xmlSchema)
        {
            // The schema describes the innermost value, so a wrapper adds no element or type of
            // its own and nested wrappers reach it by recursion.
            var property = type.GetProperties().First();
            var propertyType = property.PropertyType;

            if (_enumSerializer.CanHandleType(propertyType, false))
                return _enumSerializer.CreateSchemaObject(name, propertyType, xmlSchema);

            if (_primitiveSerializer.CanHandleType(propertyType, false))
                return _primitiveSerializer.CreateSchemaObject(name, propertyType, xmlSchema);

            if (CanHandleType(propertyType, false))
                return CreateSchemaObject(name, propertyType, xmlSchema);

            throw new SerializerException("Schemaelement konnte nicht erstellt werden.");
        }

        public object DeserializeObject(string name, XmlNode xmlNode, Type targetType)
        {
            // The attribute name is matched case-insensitively, and Single throws when no
            // attribute or more than one attribute matches.
            var attribute = xmlNode.Attributes.OfType<XmlAttribute>()
                .Single(a => String.Compare(a.Name, name, true) == 0);

            return ConvertValue(attribute.Value, targetType);
        }

        /// <summary>
        /// For example, a wrapper whose only constructor takes an int turns "42" into 42 and then
        /// into a new wrapper instance. The type must have exactly one public constructor with one
        /// parameter.
        /// </summary>
        private object ConvertValue(object value, Type type)
        {
            if (type.IsPrimitive || type == typeof(string))
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);

            if (type.IsEnum)
                return Enum.Parse(type, value.ToString());

            // The text "null" is what GetPropertyValueAsString writes for a null wrapper, so it
            // reads back as null at this level, not as a new wrapper holding null.
            if (value.ToString() == "null")
                return null;

            var constructor = type.GetConstructors().Single(c => c.GetParameters().Length == 1);
            var parameter = constructor.GetParameters().Single();

            var parameterValue = ConvertValue(value, parameter.ParameterType);

            return constructor.Invoke(new[] { parameterValue });
        }

        public XmlNode SerializeObject(string name, object o, XmlNode parent, Type type)
        {
            var attribute = XmlTools.GetDocument(parent).CreateAttribute(name);

            attribute.Value = GetPropertyValueAsString(o);

            return attribute;
        }

        /// <summary>
        /// For example, a wrapper holding a wrapper that holds 3.5 is written as "3.5", because
        /// only the first property is read at each level.
        /// </summary>
        private string GetPropertyValueAsString(object obj)
        {
            if (obj == null)
                return "null";

            var nameValuePairProperty = obj.GetType().GetProperties().First();
            var propertyValueObject = nameValuePairProperty.GetValue(obj);

            if (nameValuePairProperty.PropertyType.IsPrimitive || nameValuePairProperty.PropertyType == typeof(string)
                            || nameValuePairProperty.PropertyType.IsEnum)
                return Convert.ToString(propertyValueObject, CultureInfo.InvariantCulture);

            // Aufruf auf enthaltenes Element
            return GetPropertyValueAsString(propertyValueObject);
        }
    }
}
